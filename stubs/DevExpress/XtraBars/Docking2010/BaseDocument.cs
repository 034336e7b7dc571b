// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraBars.Docking2010.Views
{
    /// <summary>A document of a tabbed/MDI document view.</summary>
    public class BaseDocument { }
}
