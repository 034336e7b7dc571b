/*
 * Kinds of snap line: one for each side of a control, plus Margin.
 */
namespace DevExpress.XtraReports.Design.Snapping {
    public enum SnapLineKind {
        LeftSide,
        TopSide,
        RightSide,
        BottomSide,
        Margin,
    }
}
