// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraCharts.Designer
{
    /// <summary>The chart designer dialog; the stand-in has none to show.</summary>
    public class ChartDesigner { }
}
