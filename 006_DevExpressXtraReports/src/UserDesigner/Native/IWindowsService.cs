/*
 * Subreport helpers: edit a subreport, ask whether to save it, and get the display name of its
 * report source.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
    public interface IWindowsService {
        void EditSubreport(XRSubreport subreport);
        bool ShouldSaveSubreport(XRSubreport subreport);
        string GetReportSourceDisplayName(XRSubreport subreport);
    }
}
