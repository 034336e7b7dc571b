/*
 * Part of the DevExpress stand-in (written from this repo's callers only): ChartControl is a plain
 * Control that draws its series' points (pies as pies, bars and lines on a simple axis), with the
 * titles and a legend. ChartPainter draws the same picture for XRChart in a report's preview.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public class ChartControl : Control, System.ComponentModel.ISupportInitialize
    {
        internal readonly ChartModel Model = new ChartModel();

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public SeriesCollection Series => Model.Series;
        public Legend Legend => Model.Legend;
        public ChartTitleCollection Titles => Model.Titles;
        public Diagram Diagram { get => Model.Diagram; set => Model.Diagram = value; }

        /// <summary>
        /// RefreshData only repaints here, drawing the series points already in the model; the
        /// DevExpress control's RefreshData reloads its data from the bound data source before
        /// redrawing.
        /// </summary>
        public void RefreshData() => Invalidate();
        /// <summary>
        /// BeginInit is empty in this stub, so a designer's BeginInit/EndInit pair just ends in a
        /// repaint; in the DevExpress control, BeginInit holds back the chart's initialization
        /// until EndInit is called.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() => Invalidate();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ChartPainter.Paint(e.Graphics, ClientRectangle, Model, Font);
        }
    }

    internal static class ChartPainter
    {
        private static readonly Color[] Palette =
        {
            Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple,
            Color.Chocolate, Color.CadetBlue, Color.OliveDrab, Color.HotPink, Color.SlateGray
        };

        public static Bitmap ToBitmap(ChartModel model, Size size, Font font)
        {
            var bmp = new Bitmap(Math.Max(size.Width, 50), Math.Max(size.Height, 50));
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                Paint(g, new Rectangle(Point.Empty, bmp.Size), model, font);
            }
            return bmp;
        }

        public static void Paint(Graphics g, Rectangle bounds, ChartModel model, Font font)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var area = Rectangle.Inflate(bounds, -6, -6);
            using (var titleFont = new Font(font.FontFamily, font.Size + 2, FontStyle.Bold))
            {
                foreach (var title in model.Titles.Where(t => !string.IsNullOrEmpty(t.Text)))
                {
                    var h = (int)g.MeasureString(title.Text, titleFont, area.Width).Height + 2;
                    using (var sf = new StringFormat { Alignment = title.Alignment })
                        g.DrawString(title.Text, titleFont, Brushes.Black, new RectangleF(area.X, area.Y, area.Width, h), sf);
                    area = new Rectangle(area.X, area.Y + h, area.Width, area.Height - h);
                }
            }

            var series = model.Series.Where(s => s.Points.Count > 0).ToList();
            if (series.Count == 0)
            {
                using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    g.DrawString("(sin datos)", font, Brushes.Gray, area, sf);
                return;
            }

            // Legend entries: one per point for pies, one per series otherwise.
            var pies = series.Where(s => s.IsPie).ToList();
            var entries = new List<KeyValuePair<string, Color>>();
            if (pies.Count > 0)
            {
                var s = pies[0];
                for (int i = 0; i < s.Points.Count; i++)
                {
                    var p = s.Points[i];
                    var text = s.LegendPointOptions.PointView == PointView.ArgumentAndValues
                        ? model.FormatArgument(p.Argument) + ": " + s.FormatValue(p.Value)
                        : model.FormatArgument(p.Argument) + " (" + s.FormatValue(p.Value) + ")";
                    entries.Add(new KeyValuePair<string, Color>(text, Palette[i % Palette.Length]));
                }
            }
            else
            {
                for (int i = 0; i < series.Count; i++)
                    entries.Add(new KeyValuePair<string, Color>(series[i].Name, SeriesColor(series[i], i)));
            }
            if (model.Legend.Visible && entries.Count > 0)
            {
                int lineH = font.Height + 2;
                int rows = Math.Min(entries.Count, Math.Max(1, area.Height / (3 * lineH)));
                int legendH = rows * lineH + 4;
                int y = area.Bottom - legendH + 2;
                int colW = Math.Max(120, area.Width / Math.Max(1, (entries.Count + rows - 1) / rows));
                for (int i = 0; i < entries.Count && i < rows * Math.Max(1, area.Width / colW); i++)
                {
                    int x = area.X + (i / rows) * colW, yy = y + (i % rows) * lineH;
                    using (var b = new SolidBrush(entries[i].Value)) g.FillRectangle(b, x, yy + 2, 10, 10);
                    g.DrawString(entries[i].Key, font, Brushes.Black, new RectangleF(x + 14, yy, colW - 16, lineH));
                }
                area = new Rectangle(area.X, area.Y, area.Width, area.Height - legendH);
            }
            if (area.Width < 20 || area.Height < 20) return;

            if (pies.Count > 0) PaintPie(g, area, pies[0], font);
            else PaintXY(g, area, series, model, font);
        }

        private static Color SeriesColor(Series s, int index) =>
            s.View != null && !s.View.Color.IsEmpty ? s.View.Color : Palette[index % Palette.Length];

        private static void PaintPie(Graphics g, Rectangle area, Series s, Font font)
        {
            int d = Math.Min(area.Width, area.Height) - 4;
            var r = new Rectangle(area.X + (area.Width - d) / 2, area.Y + (area.Height - d) / 2, d, d);
            double total = s.Points.Sum(p => Math.Max(0, p.Value));
            if (total <= 0) { g.DrawEllipse(Pens.Gray, r); return; }
            float start = -90;
            for (int i = 0; i < s.Points.Count; i++)
            {
                float sweep = (float)(Math.Max(0, s.Points[i].Value) / total * 360);
                using (var b = new SolidBrush(Palette[i % Palette.Length])) g.FillPie(b, r, start, sweep);
                g.DrawPie(Pens.White, r, start, sweep);
                start += sweep;
            }
            if (s.ViewType == ViewType.Doughnut)
            {
                var hole = Rectangle.Inflate(r, -d / 4, -d / 4);
                g.FillEllipse(Brushes.White, hole);
            }
        }

        private static void PaintXY(Graphics g, Rectangle area, List<Series> series, ChartModel model, Font font)
        {
            var arguments = new List<object>();
            foreach (var s in series)
                foreach (var p in s.Points)
                    if (!arguments.Any(a => Equals(a, p.Argument))) arguments.Add(p.Argument);
            if (series.All(s => s.ArgumentScaleType == ScaleType.DateTime || s.Points.All(p => p.Argument is DateTime)) && arguments.All(a => a is DateTime))
                arguments = arguments.OrderBy(a => (DateTime)a).ToList();
            int IndexOf(object arg) => arguments.FindIndex(a => Equals(a, arg));

            // Value range: stacked bars add up per argument.
            double max = 0, min = 0;
            var stackedTotals = new double[arguments.Count];
            foreach (var s in series)
                foreach (var p in s.Points)
                {
                    if (s.ViewType == ViewType.StackedBar) stackedTotals[IndexOf(p.Argument)] += p.Value;
                    max = Math.Max(max, p.Value); min = Math.Min(min, p.Value);
                }
            if (stackedTotals.Length > 0) max = Math.Max(max, stackedTotals.Max());
            if (max - min <= 0) max = min + 1;

            var labelFmt = series[0];
            int leftW = (int)Math.Max(g.MeasureString(labelFmt.FormatValue(max), font).Width, g.MeasureString(labelFmt.FormatValue(min), font).Width) + 6;
            int angle = (model.Diagram as XYDiagram)?.AxisX.Label.Angle ?? 0;
            int bottomH = font.Height + 6 + (angle != 0 ? (int)(Math.Abs(Math.Sin(angle * Math.PI / 180)) * 80) : 0);
            var plot = new Rectangle(area.X + leftW, area.Y + 4, area.Width - leftW - 4, area.Height - bottomH - 4);
            if (plot.Width < 10 || plot.Height < 10) return;
            float Y(double v) => (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);

            for (int i = 0; i <= 4; i++)
            {
                double v = min + (max - min) * i / 4;
                float y = Y(v);
                g.DrawLine(Pens.Gainsboro, plot.Left, y, plot.Right, y);
                using (var sf = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
                    g.DrawString(labelFmt.FormatValue(v), font, Brushes.DimGray, new RectangleF(area.X, y - font.Height, leftW - 3, font.Height * 2), sf);
            }
            g.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Gray, plot.Left, Y(0), plot.Right, Y(0));

            int n = Math.Max(1, arguments.Count);
            float slot = (float)plot.Width / n;
            var plainBars = series.Where(s => s.ViewType == ViewType.Bar).ToList();
            bool anyStacked = series.Any(s => s.ViewType == ViewType.StackedBar);
            int groups = plainBars.Count + (anyStacked ? 1 : 0);
            float barW = groups == 0 ? 0 : slot * 0.8f / groups;
            var stackBase = new double[arguments.Count];

            for (int si = 0; si < series.Count; si++)
            {
                var s = series[si];
                var color = SeriesColor(s, si);
                if (s.ViewType == ViewType.Line)
                {
                    var pts = s.Points.OrderBy(p => IndexOf(p.Argument))
                        .Select(p => new PointF(plot.Left + slot * (IndexOf(p.Argument) + 0.5f), Y(p.Value))).ToArray();
                    using (var pen = new Pen(color, 2))
                    using (var dot = new SolidBrush(color))
                    {
                        if (pts.Length > 1) g.DrawLines(pen, pts);
                        foreach (var pt in pts) g.FillEllipse(dot, pt.X - 3, pt.Y - 3, 6, 6);
                    }
                    continue;
                }
                int group = s.ViewType == ViewType.StackedBar ? plainBars.Count : plainBars.IndexOf(s);
                using (var b = new SolidBrush(color))
                    foreach (var p in s.Points)
                    {
                        int ai = IndexOf(p.Argument);
                        double from = s.ViewType == ViewType.StackedBar ? stackBase[ai] : 0, to = from + p.Value;
                        if (s.ViewType == ViewType.StackedBar) stackBase[ai] = to;
                        float x = plot.Left + slot * ai + slot * 0.1f + barW * group;
                        float y1 = Y(Math.Max(from, to)), y2 = Y(Math.Min(from, to));
                        g.FillRectangle(b, x, y1, Math.Max(1, barW - 1), Math.Max(1, y2 - y1));
                    }
            }

            // Argument labels, thinned out when they do not fit.
            int step = Math.Max(1, (int)Math.Ceiling(n * (font.Height * (angle != 0 ? 1.2 : 4.0)) / Math.Max(1, plot.Width)));
            for (int i = 0; i < arguments.Count; i += step)
            {
                var text = model.FormatArgument(arguments[i]);
                float x = plot.Left + slot * (i + 0.5f);
                var state = g.Save();
                g.TranslateTransform(x, plot.Bottom + 3);
                if (angle != 0) g.RotateTransform(angle);
                var size = g.MeasureString(text, font);
                g.DrawString(text, font, Brushes.DimGray, angle != 0 ? 0 : -size.Width / 2, 0);
                g.Restore(state);
            }
        }
    }
}
