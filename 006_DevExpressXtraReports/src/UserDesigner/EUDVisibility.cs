/*
 * Three-state visibility in which Default, the zero value, is separate from an explicit Visible.
 */
namespace DevExpress.XtraReports.UserDesigner {
    enum EUDVisibility {
        Default,
        Visible,
        Hidden
    }
}
