// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The data a bar code is drawn from (a bar code brick), padding, text alignment and its string
// alignments, a graphics wrapper to draw on, and dash patterns.
using System;
using System.Drawing;
using DevExpress.XtraPrinting.BarCode.Native;

namespace DevExpress.XtraPrinting.Native
{
    public static class GraphicsConvertHelper
    {
        public static StringAlignment ToHorzStringAlignment(TextAlignment a)
        {
            string s = a.ToString();
            return s.EndsWith("Left") ? StringAlignment.Near : s.EndsWith("Center") ? StringAlignment.Center : StringAlignment.Far;
        }

        public static StringAlignment ToVertStringAlignment(TextAlignment a)
        {
            string s = a.ToString();
            return s.StartsWith("Top") ? StringAlignment.Near : s.StartsWith("Middle") ? StringAlignment.Center : StringAlignment.Far;
        }
    }
}

namespace DevExpress.XtraPrinting.BarCode.Native
{
    public interface IBarCodeData
    {
        string Text { get; }
        bool ShowText { get; }
        bool AutoModule { get; }
    }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>The alignment of text in a brick; the stand-in keeps it as the ContentAlignment its controls use.</summary>
    public struct TextAlignment
    {
        private readonly ContentAlignment _value;
        private TextAlignment(ContentAlignment value) { _value = value; }
        public static implicit operator TextAlignment(ContentAlignment value) => new TextAlignment(value);
        public static implicit operator ContentAlignment(TextAlignment value) => value._value == 0 ? ContentAlignment.TopLeft : value._value;
        public static readonly TextAlignment TopLeft = ContentAlignment.TopLeft, TopCenter = ContentAlignment.TopCenter, TopRight = ContentAlignment.TopRight;
        public static readonly TextAlignment MiddleLeft = ContentAlignment.MiddleLeft, MiddleCenter = ContentAlignment.MiddleCenter, MiddleRight = ContentAlignment.MiddleRight;
        public static readonly TextAlignment BottomLeft = ContentAlignment.BottomLeft, BottomCenter = ContentAlignment.BottomCenter, BottomRight = ContentAlignment.BottomRight;
        public override string ToString() => ((ContentAlignment)this).ToString();
    }

    /// <summary>Padding in pixels at a resolution of 96 dpi.</summary>
    public partial struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }

        /// <summary>The rectangle less the padding, the padding taken at the given resolution.</summary>
        public RectangleF Deflate(RectangleF rect, float dpi)
        {
            float k = dpi / 96f;
            return RectangleF.FromLTRB(rect.Left + Left * k, rect.Top + Top * k, rect.Right - Right * k, rect.Bottom - Bottom * k);
        }

        /// <summary>The size less the padding, the padding taken at the given resolution.</summary>
        public RectangleF Deflate(RectangleF rect) => Deflate(rect, GraphicsDpi.Pixel);

        /// <summary>The size less the padding, the padding taken at the given resolution.</summary>
        public SizeF Deflate(SizeF size, float dpi)
        {
            float k = dpi / 96f;
            return new SizeF(Math.Max(0, size.Width - (Left + Right) * k), Math.Max(0, size.Height - (Top + Bottom) * k));
        }
    }

    public class BarCodeBrick : IBarCodeData
    {
        public string Text { get; set; }
        public bool ShowText { get; set; } = true;
        public bool AutoModule { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment Alignment { get; set; }
        public Color BackColor { get; set; }
    }

    public static class GraphicsDpi
    {
        public const float Pixel = 96f;
        /// <summary>Units per inch of a graphics unit (World and Display count as pixels).</summary>
        public static float UnitToDpi(GraphicsUnit unit)
        {
            switch (unit)
            {
                case GraphicsUnit.Inch: return 1f;
                case GraphicsUnit.Point: return 72f;
                case GraphicsUnit.Document: return 300f;
                case GraphicsUnit.Millimeter: return 25.4f;
                default: return Pixel;
            }
        }
    }

    /// <summary>A brick that is drawn: its padding and child bricks, and pen helpers for border styles.</summary>
    public class VisualBrick : Brick
    {
        /// <summary>The dash pattern of a border style; the stand-in's styles (solid, double) draw continuous lines.</summary>
        public static float[] GetDashPattern(BorderDashStyle dashStyle) => new float[] { 1f };
        /// <summary>The line style of a border style; the stand-in's styles (solid, double) draw continuous lines.</summary>
        public static System.Drawing.Drawing2D.DashStyle ConvertDashStyle(BorderDashStyle dashStyle) => System.Drawing.Drawing2D.DashStyle.Solid;
        public static void SetPenStyle(Pen pen, System.Drawing.Drawing2D.DashStyle dashStyle) => pen.DashStyle = dashStyle;

        public PaddingInfo Padding { get; set; }
        public System.Collections.Generic.List<Brick> Bricks { get; } = new System.Collections.Generic.List<Brick>();
        /// <summary>The part of the brick's bounds inside its borders; the stand-in's bricks have none.</summary>
        public virtual RectangleF GetClientRectangle(RectangleF bounds) => bounds;
    }

    public interface IGraphics
    {
        Graphics Graphics { get; }
        void DrawString(string text, Font font, Brush brush, RectangleF bounds, StringFormat format);
    }

    /// <summary>Drawing on a GDI+ graphics for a printing system.</summary>
    public class GdiGraphics : IGraphics, IDisposable
    {
        public GdiGraphics(Graphics graphics, PrintingSystemBase printingSystem) { Graphics = graphics; }
        public Graphics Graphics { get; }
        public void DrawString(string text, Font font, Brush brush, RectangleF bounds, StringFormat format) =>
            Graphics.DrawString(text, font, brush, bounds, format);
        public void Dispose() => Graphics.Dispose();
    }
}
