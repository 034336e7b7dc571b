/*
 * Exposes the ReportCommand that the implementing object carries.
 */
namespace DevExpress.XtraReports.UserDesigner {
    public interface ISupportReportCommand {
        ReportCommand Command { get; }
    }
}
