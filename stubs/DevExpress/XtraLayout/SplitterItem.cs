// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A splitter between layout items.
namespace DevExpress.XtraLayout
{
    public class SplitterItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
    }
}
