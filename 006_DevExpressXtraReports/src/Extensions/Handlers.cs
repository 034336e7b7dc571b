/*
 * Callback that receives a TemplatesInfo, hidden from IntelliSense by EditorBrowsable Never.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Extensions {
    [EditorBrowsable(EditorBrowsableState.Never), DXHelpExclude(true)]
    public delegate void GetTemplatesHandler(TemplatesInfo templatesInfo);
}
