// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// View infos of the corner panel and popup forms, the Office 2003 paint helper and the flat ruler section painter.
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Styles;
using DevExpress.XtraReports.Design.Ruler;

namespace DevExpress.XtraReports.Design.View
{
    public class CornerPanelViewInfo
    {
        public Rectangle Bounds { get; set; }
        public Rectangle TagBounds { get; set; }
        public bool HotTracked { get; set; }
        public bool RightToLeft { get; set; }
    }

    public class PopupFormViewInfo
    {
        public Rectangle Bounds { get; set; }
        public string Text { get; set; }
        public Rectangle TextBounds { get; set; }
        public int CaptionHeight { get; set; }
        /// <summary>The caption strip across the top of the form.</summary>
        public Rectangle GetCaptionRect() => new Rectangle(Bounds.X, Bounds.Y, Bounds.Width, CaptionHeight);
    }

    /// <summary>The Office 2003 look's colours (a scheme; the base one's are all empty) and shared drawing steps.</summary>
    public static class Office2003PaintHelper
    {
        public static Office2003NormalColor Colors { get; set; } = new Office2003NormalColor();
        public static Brush GetSliderBrush(GraphicsCache cache, VRulerSection section) => cache.GetSolidBrush(Colors.SliderContentOuter);
        /// <summary>The stand-in draws no band border.</summary>
        public static void DrawBandBorder(GraphicsCache cache, Rectangle bounds, int level, bool selected) { }
    }

    /// <summary>Paints ruler sections flat: a background fill and a slider for vertical sections.</summary>
    public class RulerSectionPaintHelperFlat : IRulerSectionPaintHelper
    {
        public virtual Brush TextBrush => SystemBrushes.ControlText;
        public virtual Brush MarkBrush => SystemBrushes.ControlText;

        public virtual void FillSectionBackground(RulerViewInfo e, GraphicsCache cache, RulerSection section) => DrawBackground(e, cache);
        public virtual void DrawBackground(RulerViewInfo viewInfo, GraphicsCache cache) =>
            cache.FillRectangle(cache.GetSolidBrush(SystemColors.Control), viewInfo.Bounds);

        public virtual void DrawSlider(GraphicsCache cache, VRulerSection section, RulerOrientation orientation)
        {
            cache.FillRectangle(GetSliderBackgroundBrush(cache, section), section.SliderPlaceBounds);
            DrawSliderBorder(cache, section);
        }

        protected virtual Brush GetRightMarginBrush(GraphicsCache cache) => cache.GetSolidBrush(SystemColors.ControlDark);
        protected virtual Brush GetSliderBackgroundBrush(GraphicsCache cache, VRulerSection section) => SystemBrushes.Control;
        protected virtual void DrawSliderBorder(GraphicsCache cache, VRulerSection section) =>
            cache.DrawRectangle(cache.GetPen(SystemColors.ControlDark), section.SliderPlaceBounds);
        protected virtual Brush GetSliderContentInnerBrush(GraphicsCache cache) => cache.GetSolidBrush(SystemColors.Control);
        protected virtual Brush GetSliderContentOuterBrush(GraphicsCache cache) => cache.GetSolidBrush(SystemColors.ControlDark);
        protected virtual Brush GetSliderContentBrush(GraphicsCache cache) => cache.GetSolidBrush(SystemColors.Control);
    }
}
