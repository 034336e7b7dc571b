/*
 * Ruler paint style names, each string equal to its constant's name.
 */
namespace DevExpress.XtraReports.Design.View {
    public static class ReportPaintStylesNames {
        public const string Flat = "Flat";
        public const string Skin = "Skin";
        public const string Office2003 = "Office2003";
    }
}
