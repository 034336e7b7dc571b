// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.Data.Browsing
{
    /// <summary>A data source and a member of it.</summary>
    public class DataPair
    {
        public DataPair(object source, string member) { Source = source; Member = member; }
        public object Source { get; }
        public string Member { get; }
    }
}
