/*
 * Indices of the designer, preview, HTML and scripts tabs, in that order.
 */
namespace DevExpress.XtraReports.Design {
    public static class TabIndices {
        public const int Designer = 0;
        public const int Preview = 1;
        public const int Html = 2;
        public const int Scripts = 3;
    }
}
