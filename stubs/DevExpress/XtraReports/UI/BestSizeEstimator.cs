// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only. Sizes a label to its text, a control to its container, or a label's font to its
// bounds; text is measured as the stand-in's renderer measures it.
using System;
using System.Drawing;

namespace DevExpress.XtraReports.UI
{
    public static class BestSizeEstimator
    {
        private static readonly Graphics Measurer = Graphics.FromImage(new Bitmap(1, 1));

        private static SizeF Measure(XRLabel label, Font font) =>
            label.WordWrap
                ? Measurer.MeasureString(label.Text ?? string.Empty, font, (int)Math.Max(1, label.WidthF))
                : Measurer.MeasureString(label.Text ?? string.Empty, font);

        /// <summary>The label's bounds at its place, as wide and high as its text in its font.</summary>
        public static RectangleF GetBoundsToFitText(XRLabel label)
        {
            var size = Measurer.MeasureString(label.Text ?? string.Empty, label.Font);
            return new RectangleF(label.LocationF, new SizeF((float)Math.Ceiling(size.Width), (float)Math.Ceiling(size.Height)));
        }

        /// <summary>The whole client area of the control's container.</summary>
        public static RectangleF GetBoundsToFitContainer(XRControl control) =>
            control.Parent != null ? control.Parent.ClientRectangleF : control.BoundsF;

        /// <summary>The label's font at the largest size (in half points) whose text still fits the label.</summary>
        public static Font GetFontToFitBounds(XRLabel label)
        {
            var font = label.Font;
            if (string.IsNullOrEmpty(label.Text)) return font;
            float size = 1f;
            while (true)
            {
                using (var larger = new Font(font.FontFamily, size + 0.5f, font.Style))
                {
                    var measured = Measure(label, larger);
                    if (measured.Height > label.HeightF || measured.Width > label.WidthF) break;
                }
                size += 0.5f;
            }
            return new Font(font.FontFamily, size, font.Style);
        }
    }
}
