/*
 * Part of the DevExpress stand-in (written from this repo's callers only): turns a report and the
 * data it is bound to into placed items on pages - each band printed for its rows, each control's
 * text taken from its Text, data bindings and expression bindings - for the preview, printing and
 * the exports.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Reading values out of rows (DataRowView, DataRow or any object) and evaluating bindings.</summary>
    internal static class ReportData
    {
        /// <summary>
        /// Lays a report out on pages with a much smaller model than the DevExpress print engine.
        /// Controls keep their designed positions, and only labels marked CanGrow grow, pushing
        /// down what lies below them. A band that does not fit after others on the page starts a
        /// new one. Values come from DataSet tables, relations or list properties. Texts come from
        /// Text, then expression bindings, then data bindings, with the later winning. PagePainter
        /// then draws the placed items, and TextLines gives them as plain lines.
        /// </summary>
        public static object GetValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return null;
            member = member.Trim().Trim('[', ']');
            if (row is DataRowView drv) row = drv.Row;
            if (row is DataRow dr) return dr.Table.Columns.Contains(member) ? dr[member] : null;
            object current = row;
            foreach (var part in member.Split('.'))
            {
                if (current == null) return null;
                current = TypeDescriptor.GetProperties(current).Find(part, true)?.GetValue(current);
            }
            return current;
        }

        /// <summary>"table.column" reads the current row when it belongs to that table, else the table's first row.</summary>
        public static object Resolve(string path, object row, object root)
        {
            if (string.IsNullOrWhiteSpace(path)) return null;
            path = path.Trim().Trim('[', ']').Replace("].[", ".");
            var set = root as DataSet;
            int dot = path.IndexOf('.');
            if (set != null && dot > 0 && set.Tables.Contains(path.Substring(0, dot)))
            {
                var table = set.Tables[path.Substring(0, dot)];
                var column = path.Substring(dot + 1);
                var current = (row as DataRowView)?.Row ?? row as DataRow;
                var source = current != null && current.Table == table ? current : table.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted);
                return source != null && table.Columns.Contains(column) ? source[column] : null;
            }
            var value = GetValue(row, path);
            if (value == null && row == null && set != null)
            {
                var table = set.Tables.Cast<DataTable>().FirstOrDefault(t => t.Columns.Contains(path) && t.Rows.Count > 0);
                value = table?.Rows[0][path];
            }
            return value;
        }

        public static string ToText(object value, string format)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (!string.IsNullOrEmpty(format))
            {
                try { return string.Format(CultureInfo.CurrentCulture, format, value); }
                catch (FormatException) { }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static readonly Regex FieldRef = new Regex(@"\[([^\]]+)\]");
        private static readonly Regex FieldPath = new Regex(@"^\[[^\]]+\](\.\[[^\]]+\])*$");

        /// <summary>Evaluates fields ([x] or [table.x]), parameters (?name), 'literals' and numbers joined with +.</summary>
        public static object Evaluate(string expression, object row, object root, XtraReport report)
        {
            // Only fields, ?parameters, quoted literals and numbers joined by + are understood.
            // The DevExpress expression language also has other operators and functions such as
            // Iif. Here such a part comes back as its own text with just its [field] references
            // replaced by their values: Iif([Qty] > 1, 'a', 'b') with Qty 3 gives Iif(3 > 1, 'a',
            // 'b').
            if (string.IsNullOrWhiteSpace(expression)) return null;
            var parts = SplitPlus(expression).Select(p => p.Trim()).ToList();
            var values = parts.Select(p => EvaluatePart(p, row, root, report)).ToList();
            if (values.Count == 1) return values[0];
            bool numeric = values.All(v => v is IConvertible && !(v is string) && !(v is DateTime) && !(v is bool));
            if (numeric) return values.Sum(v => Convert.ToDecimal(v, CultureInfo.InvariantCulture));
            return string.Concat(values.Select(v => ToText(v, null)));
        }

        private static object EvaluatePart(string part, object row, object root, XtraReport report)
        {
            if (FieldPath.IsMatch(part)) return Resolve(part, row, root);
            if (part.Length >= 2 && part[0] == '\'' && part[part.Length - 1] == '\'')
                return part.Substring(1, part.Length - 2).Replace("''", "'");
            if (part.StartsWith("?"))
                return report?.Parameters[part.Substring(1)]?.Value;
            if (decimal.TryParse(part, NumberStyles.Number, CultureInfo.InvariantCulture, out var number)) return number;
            return FieldRef.Replace(part, m => ToText(Resolve(m.Groups[1].Value, row, root), null));
        }

        private static IEnumerable<string> SplitPlus(string s)
        {
            var sb = new StringBuilder();
            bool quoted = false;
            int depth = 0;
            foreach (var ch in s)
            {
                if (ch == '\'') quoted = !quoted;
                else if (!quoted && (ch == '[' || ch == '(')) depth++;
                else if (!quoted && (ch == ']' || ch == ')')) depth--;
                if (ch == '+' && !quoted && depth == 0) { yield return sb.ToString(); sb.Clear(); }
                else sb.Append(ch);
            }
            yield return sb.ToString();
        }

        /// <summary>The control's text for a row: Text, then expression bindings, then data bindings.</summary>
        public static string ControlText(XRControl c, object row, object root, XtraReport report)
        {
            string text = c.Text ?? string.Empty;
            foreach (var eb in c.ExpressionBindings.Where(b => b.PropertyName == "Text"))
                text = ToText(Evaluate(eb.Expression, row, root, report), c.TextFormatString);
            foreach (var b in c.DataBindings.Where(b => b.PropertyName == "Text"))
                text = ToText(Resolve(b.DataMember, row, b.DataSource ?? root), string.IsNullOrEmpty(b.FormatString) ? c.TextFormatString : b.FormatString);
            return text;
        }

        /// <summary>How a designer shows a control: its text, or its binding in brackets.</summary>
        public static string DesignText(XRControl c)
        {
            if (!string.IsNullOrEmpty(c.Text)) return c.Text;
            var eb = c.ExpressionBindings.FirstOrDefault(b => b.PropertyName == "Text");
            if (eb != null) return eb.Expression;
            var db = c.DataBindings.FirstOrDefault(b => b.PropertyName == "Text");
            return db != null ? "[" + db.DataMember + "]" : string.Empty;
        }

        public static IEnumerable<XRControl> Flatten(XRControl c) => new[] { c }.Concat(c.Controls.SelectMany(Flatten));

        /// <summary>The rows a report (or detail report) prints its detail for.</summary>
        public static List<object> Rows(XtraReportBase rb, object parentRow, object root)
        {
            var source = rb.DataSource ?? (rb is DetailReportBand ? root : null);
            var member = rb.DataMember ?? string.Empty;
            if (source == null) return rb is XtraReport ? new List<object> { null } : new List<object>();
            if (source is DataSet set)
            {
                if (member.Length == 0) member = InferTable(rb, set);
                if (string.IsNullOrEmpty(member)) return new List<object> { null };
                int dot = member.IndexOf('.');
                var parent = (parentRow as DataRowView)?.Row ?? parentRow as DataRow;
                if (dot > 0 && parent != null && set.Relations.Contains(member.Substring(dot + 1)))
                    return parent.GetChildRows(member.Substring(dot + 1)).Cast<object>().ToList();
                if (set.Tables.Contains(member)) return set.Tables[member].DefaultView.Cast<object>().ToList();
            }
            object list;
            try { list = ListBindingHelper.GetList(source, member); }
            catch (ArgumentException) { list = null; }
            if (list is DataTable dt) list = dt.DefaultView;
            if (list is string || list == null) return new List<object> { list };
            if (list is IEnumerable e) return e.Cast<object>().ToList();
            return new List<object> { list };
        }

        private static string InferTable(XtraReportBase rb, DataSet set)
        {
            var paths = rb.Bands.OfType<DetailBand>().SelectMany(Flatten)
                .SelectMany(c => c.DataBindings.Select(b => b.DataMember)
                    .Concat(c.ExpressionBindings.SelectMany(b => FieldRef.Matches(b.Expression ?? "").Cast<Match>().Select(m => m.Groups[1].Value))));
            foreach (var p in paths.Where(p => p != null))
            {
                var dot = p.Replace("].[", ".").IndexOf('.');
                if (dot > 0 && set.Tables.Contains(p.Substring(0, dot))) return p.Substring(0, dot);
            }
            return null;
        }

        /// <summary>Where each cell of a table goes: rows share the height by weight, cells the width.</summary>
        public static IEnumerable<KeyValuePair<XRControl, RectangleF>> TableCells(XRTable t, RectangleF rect)
        {
            var rows = t.Rows.Where(r => r.Visible).ToList();
            float totalRowWeight = rows.Sum(r => (float)Math.Max(r.Weight, 0.0001)), y = rect.Y;
            foreach (var r in rows)
            {
                float h = rect.Height * (float)Math.Max(r.Weight, 0.0001) / totalRowWeight, x = rect.X;
                var cells = r.Cells.Where(c => c.Visible).ToList();
                float totalWeight = cells.Sum(c => (float)Math.Max(c.Weight, 0.0001));
                foreach (var c in cells)
                {
                    float w = rect.Width * (float)Math.Max(c.Weight, 0.0001) / totalWeight;
                    yield return new KeyValuePair<XRControl, RectangleF>(c, new RectangleF(x, y, w, h));
                    x += w;
                }
                y += h;
            }
        }
    }

    internal sealed class PlacedItem
    {
        public int Page;
        public RectangleF Bounds;
        public string Text;
        public Font Font;
        public Color ForeColor, BackColor;
        public ContentAlignment Alignment;
        public bool WordWrap, CanGrow;
        public Image Image;
        public ChartModel Chart;
        public bool IsLine;
        public float LineWidth;
    }

    internal sealed class RenderedReport
    {
        public readonly List<PlacedItem> Items = new List<PlacedItem>();
        public int PageCount;
        public SizeF PageSize;
        public readonly List<KeyValuePair<string, object>> Data = new List<KeyValuePair<string, object>>();

        public IEnumerable<PlacedItem> OnPage(int page) => Items.Where(i => i.Page == page);

        /// <summary>The report as lines of text: items on (nearly) the same height share a line.</summary>
        public IEnumerable<string> TextLines()
        {
            for (int p = 0; p < PageCount; p++)
            {
                var items = OnPage(p).Where(i => !string.IsNullOrEmpty(i.Text) || i.Chart != null).OrderBy(i => i.Bounds.Top).ThenBy(i => i.Bounds.Left).ToList();
                while (items.Count > 0)
                {
                    var top = items[0].Bounds.Top;
                    var line = items.Where(i => i.Bounds.Top - top < 4).OrderBy(i => i.Bounds.Left).ToList();
                    items.RemoveAll(line.Contains);
                    var extra = new List<string>();
                    var parts = new List<string>();
                    foreach (var i in line)
                    {
                        if (i.Chart != null) { extra.AddRange(i.Chart.ToLines()); continue; }
                        var split = i.Text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
                        parts.Add(split[0]);
                        extra.AddRange(split.Skip(1));
                    }
                    if (parts.Count > 0) yield return string.Join("   ", parts);
                    foreach (var e in extra) yield return e;
                }
                if (p < PageCount - 1) yield return "\f";
            }
        }
    }

    internal sealed class ReportRenderer
    {
        private static readonly Graphics Measurer = Graphics.FromImage(new Bitmap(1, 1));
        private readonly XtraReport _report;
        private readonly RenderedReport _result = new RenderedReport();
        private float _y, _left, _contentTop, _contentBottom, _footerReserve;
        private int _page = -1;
        private bool _pageHasBody;

        private ReportRenderer(XtraReport report) { _report = report; }

        public static RenderedReport Render(XtraReport report) => new ReportRenderer(report).Run();

        private RenderedReport Run()
        {
            var r = _report;
            var size = r.Landscape ? new SizeF(r.PageHeight, r.PageWidth) : new SizeF(r.PageWidth, r.PageHeight);
            _result.PageSize = size;
            _left = r.Margins.Left;
            _contentTop = r.Margins.Top;
            _contentBottom = size.Height - r.Margins.Bottom;
            _footerReserve = r.Bands.OfType<PageFooterBand>().Where(b => b.Visible).Sum(b => b.HeightF);

            if (r.DataSource is DataSet set)
                foreach (DataTable t in set.Tables)
                    if (t.Rows.Count > 0) _result.Data.Add(new KeyValuePair<string, object>(t.TableName, t));
            var rows = ReportData.Rows(r, null, r.DataSource);
            if (!(r.DataSource is DataSet) && r.DataSource != null && rows.Any(x => x != null))
                _result.Data.Add(new KeyValuePair<string, object>(string.IsNullOrEmpty(r.DataMember) ? "Datos" : r.DataMember, rows));

            r.CurrentRow = rows.FirstOrDefault();
            NewPage(r.CurrentRow);
            Body(r, rows);
            FinishPage(rows.LastOrDefault());
            _result.PageCount = _page + 1;
            return _result;
        }

        private void Body(XtraReportBase rb, List<object> rows)
        {
            var first = rows.FirstOrDefault();
            var last = rows.LastOrDefault();
            rb.CurrentRow = first;
            foreach (var b in rb.Bands.OfType<ReportHeaderBand>()) Place(b, first, rb);
            // Group headers print once before all rows, with the first row, and group footers once
            // after them, with the last. DevExpress reports repeat them for each group of their
            // group fields, which nothing here reads.
            foreach (var b in rb.Bands.OfType<GroupHeaderBand>()) Place(b, first, rb);
            foreach (var row in rows)
            {
                rb.CurrentRow = row;
                foreach (var b in rb.Bands.Where(b => b is DetailBand || b is DetailReportBand))
                {
                    if (b is DetailReportBand d)
                    {
                        if (d.Visible) Body(d, ReportData.Rows(d, row, rb.DataSource ?? _report.DataSource));
                        rb.CurrentRow = row;
                    }
                    else Place(b, row, rb);
                }
            }
            rb.CurrentRow = last;
            foreach (var b in rb.Bands.OfType<GroupFooterBand>()) Place(b, last, rb);
            foreach (var b in rb.Bands.OfType<ReportFooterBand>()) Place(b, last, rb);
        }

        private void NewPage(object row)
        {
            _page++;
            _pageHasBody = false;
            foreach (var b in _report.Bands.OfType<TopMarginBand>()) Add(Layout(b, row, _report), 0);
            _y = _contentTop;
            foreach (var b in _report.Bands.OfType<PageHeaderBand>())
            {
                var (items, h) = Layout(b, row, _report);
                Add((items, h), _y);
                _y += h;
            }
        }

        private void FinishPage(object row)
        {
            float y = _contentBottom - _footerReserve;
            foreach (var b in _report.Bands.OfType<PageFooterBand>())
            {
                var (items, h) = Layout(b, row, _report);
                Add((items, h), y);
                y += h;
            }
            foreach (var b in _report.Bands.OfType<BottomMarginBand>()) Add(Layout(b, row, _report), _contentBottom);
        }

        private void Place(Band band, object row, XtraReportBase rb)
        {
            var laid = Layout(band, row, rb);
            if (laid.items == null) return;
            // A band that does not fit moves whole to a new page. The first band on a page is
            // placed anyway, even if it runs past the footer space, whereas DevExpress can also
            // split a band's content across pages.
            if (_pageHasBody && _y + laid.height > _contentBottom - _footerReserve)
            {
                FinishPage(row);
                NewPage(row);
            }
            Add(laid, _y);
            _y += laid.height;
            _pageHasBody = true;
        }

        private void Add((List<PlacedItem> items, float height) laid, float y)
        {
            if (laid.items == null) return;
            foreach (var i in laid.items)
            {
                i.Page = _page;
                i.Bounds.Offset(_left, y);
                _result.Items.Add(i);
            }
        }

        private (List<PlacedItem> items, float height) Layout(Band band, object row, XtraReportBase rb)
        {
            if (!band.Visible || !band.RaiseBeforePrint()) return (null, 0);
            var items = new List<PlacedItem>();
            foreach (var c in band.Controls) AddControl(c, PointF.Empty, row, rb, items);

            // Labels whose text does not fit grow, and what lies below them moves down.
            foreach (var item in items.Where(i => i.CanGrow && !string.IsNullOrEmpty(i.Text)).OrderBy(i => i.Bounds.Top).ToList())
            {
                // Growth is measured with a 1x1 bitmap's Graphics plus two units. Nothing shrinks,
                // since CanShrink, which DevExpress controls also have, is not read here.
                var needed = (item.WordWrap
                    ? Measurer.MeasureString(item.Text, item.Font, (int)Math.Max(1, item.Bounds.Width))
                    : Measurer.MeasureString(item.Text, item.Font)).Height + 2;
                var delta = needed - item.Bounds.Height;
                if (delta <= 0.5f) continue;
                var bottom = item.Bounds.Bottom;
                foreach (var other in items.Where(o => o != item && o.Bounds.Top >= bottom - 0.5f)) other.Bounds.Offset(0, delta);
                item.Bounds.Height = needed;
            }
            var height = Math.Max(band.HeightF, items.Count == 0 ? 0 : items.Max(i => i.Bounds.Bottom));
            return (items, height);
        }

        private void AddControl(XRControl c, PointF origin, object row, XtraReportBase rb, List<PlacedItem> items)
        {
            if (!c.Visible) return;
            rb.CurrentRow = row;
            if (!c.RaiseBeforePrint()) return;
            var rect = new RectangleF(origin.X + c.LocationF.X, origin.Y + c.LocationF.Y, c.SizeF.Width, c.SizeF.Height);
            var root = rb.DataSource ?? _report.DataSource;
            switch (c)
            {
                case XRTable t:
                    foreach (var cell in ReportData.TableCells(t, rect))
                        if (cell.Key.RaiseBeforePrint()) items.Add(Text(cell.Key, cell.Value, row, root));
                    break;
                case XRChart chart:
                    items.Add(new PlacedItem { Bounds = rect, Chart = chart.Model, Font = chart.Font });
                    break;
                case XRPictureBox picture:
                    if (picture.Image != null) items.Add(new PlacedItem { Bounds = rect, Image = picture.Image });
                    break;
                case XRLine line:
                    items.Add(new PlacedItem { Bounds = rect, IsLine = true, ForeColor = line.ForeColor, LineWidth = line.LineWidth });
                    break;
                case XRPanel panel:
                    if (!panel.BackColor.IsEmpty) items.Add(new PlacedItem { Bounds = rect, BackColor = panel.BackColor });
                    foreach (var child in panel.Controls) AddControl(child, rect.Location, row, rb, items);
                    break;
                default:
                    items.Add(Text(c, rect, row, root));
                    foreach (var child in c.Controls) AddControl(child, rect.Location, row, rb, items);
                    break;
            }
        }

        private PlacedItem Text(XRControl c, RectangleF rect, object row, object root) => new PlacedItem
        {
            Bounds = rect,
            Text = ReportData.ControlText(c, row, root, _report),
            Font = c.Font,
            ForeColor = c.ForeColor,
            BackColor = c.BackColor,
            Alignment = c.TextAlignment,
            WordWrap = c.WordWrap || c.Multiline,
            CanGrow = c.CanGrow
        };
    }

    /// <summary>Draws the placed items of one page.</summary>
    internal static class PagePainter
    {
        public static StringFormat Format(ContentAlignment a, bool wrap)
        {
            var sf = new StringFormat();
            if (!wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            int v = (int)a;
            sf.Alignment = (v & 0x111) != 0 ? StringAlignment.Near : (v & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
            sf.LineAlignment = v <= 4 ? StringAlignment.Near : v <= 64 ? StringAlignment.Center : StringAlignment.Far;
            return sf;
        }

        public static void Paint(Graphics g, RenderedReport doc, int page, PointF offset)
        {
            foreach (var i in doc.OnPage(page))
            {
                var r = i.Bounds;
                r.Offset(offset);
                if (!i.BackColor.IsEmpty && i.BackColor != Color.Transparent)
                    using (var b = new SolidBrush(i.BackColor)) g.FillRectangle(b, r);
                if (i.IsLine)
                    using (var pen = new Pen(i.ForeColor.IsEmpty ? Color.Black : i.ForeColor, Math.Max(1, i.LineWidth)))
                        g.DrawLine(pen, r.Left, r.Top + r.Height / 2, r.Right, r.Top + r.Height / 2);
                else if (i.Image != null)
                {
                    float scale = Math.Min(r.Width / i.Image.Width, r.Height / i.Image.Height);
                    g.DrawImage(i.Image, r.X, r.Y, i.Image.Width * scale, i.Image.Height * scale);
                }
                else if (i.Chart != null)
                    ChartPainter.Paint(g, Rectangle.Round(r), i.Chart, i.Font ?? XtraReportBase.DefaultReportFont);
                else if (!string.IsNullOrEmpty(i.Text))
                    using (var brush = new SolidBrush(i.ForeColor))
                    using (var sf = Format(i.Alignment, i.WordWrap))
                        g.DrawString(i.Text, i.Font, brush, r, sf);
            }
        }
    }
}
