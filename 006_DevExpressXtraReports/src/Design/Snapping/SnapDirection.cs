/*
 * Direction of a snap move; None is the zero default.
 */
namespace DevExpress.XtraReports.Design.Snapping {
    public enum SnapDirection {
        None,
        Left,
        Right,
        Up,
        Down,
    }
}
