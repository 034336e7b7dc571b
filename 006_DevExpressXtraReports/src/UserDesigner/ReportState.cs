/*
 * Report life cycle states from opening to closing; None is zero.
 */
namespace DevExpress.XtraReports.UserDesigner {
    public enum ReportState {
        None,
        Opening,
        Opened,
        Changed,
        Saved,
        Closing
    }
}
