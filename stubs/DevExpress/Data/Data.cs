// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
