// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The base color scheme that the design surface's Office 2003 schemes override (the only type the
// schemes' file reaches through its DevExpress.XtraBars.Styles using).
using System.Drawing;

namespace DevExpress.XtraBars.Styles
{
    public class Office2003NormalColor
    {
        public virtual Color ReportBackground => Color.Empty;
        public virtual Color RulerBackground => Color.Empty;
        public virtual Color CornerPanelOuterBorder => Color.Empty;
        public virtual Color CornerPanelInnerBorder => Color.Empty;
        public virtual Color RulerRightMargin => Color.Empty;
        public virtual Color PopupFormBackground1 => Color.Empty;
        public virtual Color PopupFormBackground2 => Color.Empty;
        public virtual Color PopupFormCaption1 => Color.Empty;
        public virtual Color PopupFormCaption2 => Color.Empty;
        public virtual Color PopupFormText => Color.Empty;
        public virtual Color ComponentTrayBackground => Color.Empty;
        public virtual Color SliderContentOuter => Color.Empty;
        public virtual Color SliderContentInner => Color.Empty;
        public virtual Color BandButtonSign => Color.Empty;
        public virtual Color SmartTagBackColor => Color.Empty;
        public virtual Color[] BandColorsLevel0 => new Color[0];
        public virtual Color[] BandBorderColorsLevel0 => new Color[0];
        public virtual Color[] BandButtonBorderColorsLevel0 => new Color[0];
    }
}
