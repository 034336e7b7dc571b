// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A Graphics with the brushes and pens it hands out, disposed together.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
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

        public void Dispose()
        {
            foreach (var b in brushes.Values) b.Dispose();
            brushes.Clear();
            foreach (var p in pens.Values) p.Dispose();
            pens.Clear();
        }
    }

    /// <summary>Shape drawing on a Graphics or a cache.</summary>
    public class GraphicsCachePaint
    {
        public void FillPolygon(Graphics graphics, Brush brush, Point[] points) => graphics.FillPolygon(brush, points);
        public void FillPolygon(GraphicsCache cache, Color color, Point[] points) => cache.Graphics.FillPolygon(cache.GetSolidBrush(color), points);
    }
}
