/*
 * What a ruler interaction changed: nothing, a margin, or a section.
 */
namespace DevExpress.XtraReports.Design.Ruler {
    public enum RulerState {
        None,
        LeftMarginChanged,
        RightMarginChanged,
        SectionChanged,
    }
}
