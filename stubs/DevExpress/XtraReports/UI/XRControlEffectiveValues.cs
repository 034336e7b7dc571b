// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The border values a control draws with.
namespace DevExpress.XtraReports.UI
{
    public static class XRControlEffectiveValues
    {
        /// <summary>The control's border width; the stand-in's controls take no border from styles.</summary>
        public static float GetEffectiveBorderWidth(this XRControl control) => control.BorderWidth;
        public static DevExpress.XtraPrinting.BorderDashStyle GetEffectiveBorderDashStyle(this XRControl control) => control.BorderDashStyle;
    }
}
