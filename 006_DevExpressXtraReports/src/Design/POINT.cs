/*
 * Pair of integer X and Y coordinates with public fields.
 */
namespace DevExpress.XtraReports.Design {
    public struct POINT {
        public int X;
        public int Y;
    }
}
