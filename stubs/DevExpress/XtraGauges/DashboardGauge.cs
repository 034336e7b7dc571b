// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The look a report's gauge control is given: its theme, type and style.
namespace DevExpress.XtraGauges.Core.Customization
{
    public enum DashboardGaugeTheme { Light, Dark }
    public enum DashboardGaugeType { Circular, Linear }
    public enum DashboardGaugeStyle { Full, Half, QuarterLeft, QuarterRight, ThreeFourth, Horizontal, Vertical }
}
