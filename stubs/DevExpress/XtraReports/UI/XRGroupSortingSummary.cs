// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The summary a group header's groups are sorted by, with its function and sort order.
namespace DevExpress.XtraReports.UI
{
    public enum SummaryFunc { Sum, Count, Avg, Min, Max }
    public enum XRColumnSortOrder { None, Ascending, Descending }

    public class XRGroupSortingSummary
    {
        public bool Enabled { get; set; }
        public string FieldName { get; set; } = string.Empty;
        public SummaryFunc Function { get; set; }
        public bool IgnoreNullValues { get; set; }
        public XRColumnSortOrder SortOrder { get; set; } = XRColumnSortOrder.Ascending;
    }
}
