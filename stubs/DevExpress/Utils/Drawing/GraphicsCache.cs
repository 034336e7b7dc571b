// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A Graphics with the brushes and pens it hands out, disposed together.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    /// <summary>A Graphics with the brushes it hands out.</summary>
    public interface IGraphicsCache
    {
        Graphics Graphics { get; }
        Brush GetSolidBrush(Color color);
    }

    public class GraphicsCache : IGraphicsCache, IDisposable
    {
        readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();

        public GraphicsCache(Graphics graphics) { Graphics = graphics; }

        public Graphics Graphics { get; }

        public Brush GetSolidBrush(Color color)
        {
            if (!brushes.TryGetValue(color, out var brush)) brushes[color] = brush = new SolidBrush(color);
            return brush;
        }

        readonly Dictionary<Color, Pen> pens = new Dictionary<Color, Pen>();

        public Pen GetPen(Color color)
        {
            if (!pens.TryGetValue(color, out var pen)) pens[color] = pen = new Pen(color);
            return pen;
        }

        public GraphicsCachePaint Paint { get; } = new GraphicsCachePaint();
        public void FillRectangle(Brush brush, Rectangle rect) => Graphics.FillRectangle(brush, rect);
        public void FillRectangle(Color color, Rectangle rect) => Graphics.FillRectangle(GetSolidBrush(color), rect);
        public void DrawLine(Pen pen, Point p1, Point p2) => Graphics.DrawLine(pen, p1, p2);
        public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format) =>
            Graphics.DrawString(text, font, brush, bounds, format);
        public SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth) =>
            Graphics.MeasureString(text ?? string.Empty, font, maxWidth, format);

        readonly List<IDisposable> others = new List<IDisposable>();

        public Brush GetGradientBrush(Rectangle rect, Color color1, Color color2, System.Drawing.Drawing2D.LinearGradientMode mode)
        {
            var brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect.Width > 0 && rect.Height > 0 ? rect : new Rectangle(rect.Location, new Size(1, 1)), color1, color2, mode);
            others.Add(brush);
            return brush;
        }

        public Font GetFont(Font font, FontStyle style)
        {
            if (font.Style == style) return font;
            var result = new Font(font, style);
            others.Add(result);
            return result;
        }
        public void DrawRectangle(Pen pen, Rectangle rect) => Graphics.DrawRectangle(pen, rect);

        public void Dispose()
        {
            foreach (var b in brushes.Values) b.Dispose();
            brushes.Clear();
            foreach (var p in pens.Values) p.Dispose();
            pens.Clear();
            foreach (var o in others) o.Dispose();
            others.Clear();
        }
    }

    /// <summary>Shape drawing on a Graphics or a cache.</summary>
    public class GraphicsCachePaint
    {
        public void FillPolygon(Graphics graphics, Brush brush, Point[] points) => graphics.FillPolygon(brush, points);
        public void FillPolygon(GraphicsCache cache, Color color, Point[] points) => cache.Graphics.FillPolygon(cache.GetSolidBrush(color), points);
    }
}
