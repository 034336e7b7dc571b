// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraBars.Docking2010.Views
{
    /// <summary>How a document view's docked panels are drawn.</summary>
    public enum DockingViewStyle { Default }
}
