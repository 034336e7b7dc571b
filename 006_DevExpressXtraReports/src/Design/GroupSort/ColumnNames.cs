/*
 * Column name keys for the group and sort editor, each string equal to its constant's name.
 */
namespace DevExpress.XtraReports.Design.GroupSort {
    static class ColumnNames {
        public const string FieldName = "FieldName";
        public const string SortOrder = "SortOrder";
        public const string ShowHeader = "ShowHeader";
        public const string ShowFooter = "ShowFooter";
    }
}
