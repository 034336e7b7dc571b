// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraReports.UserDesigner
{
    /// <summary>A dock panel of the report designer (field list, property grid, ...).</summary>
    public class TypedDesignDockPanel : DockPanel
    {
        internal EUDVisibility EUDVisibility { get; set; }
    }
}
