/*
 * Decides from the stream and its url whether a report may load.
 */
using System.IO;

namespace DevExpress.XtraReports.UserDesigner {
    public interface IReportLoadingController {
        bool CanLoadReport(Stream stream, string url);
    }
}
