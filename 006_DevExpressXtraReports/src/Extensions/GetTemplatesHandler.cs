/*
 * Callback that receives a ResponseInfo, hidden from IntelliSense by EditorBrowsable Never.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Extensions {
    [EditorBrowsable(EditorBrowsableState.Never), DXHelpExclude(true)]
    public delegate void GetDataHandler(ResponseInfo responseInfo);
}
