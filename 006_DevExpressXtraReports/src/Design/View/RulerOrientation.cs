/*
 * Ruler axis; Horizontal is the zero default.
 */
namespace DevExpress.XtraReports.Design.View
{
    public enum RulerOrientation {
        Horizontal,
        Vertical
    }
}
