// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.Data.PivotGrid
{
    /// <summary>The controller of a tree list a designer tool shows.</summary>
    public class TreeListController { }
}
