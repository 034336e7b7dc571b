/*
 * Part of the DevExpress stand-in (written from this repo's callers only): writes a laid-out report
 * as a simple PDF (its text at its places), HTML (pages plus the bound data as tables), plain text
 * or CSV (the bound rows).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting
{
    internal static class DocumentExport
    {
        /// <summary>Column names and row values of a bound table or list.</summary>
        public static (List<string> columns, List<object[]> rows) Tabulate(object data)
        {
            if (data is DataTable table)
                return (table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList(),
                        table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => r.ItemArray).ToList());
            var list = (data as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            var props = list.Count > 0 && list[0] != null ? TypeDescriptor.GetProperties(list[0]).Cast<PropertyDescriptor>().ToList() : new List<PropertyDescriptor>();
            return (props.Select(p => p.Name).ToList(), list.Select(o => props.Select(p => o == null ? null : p.GetValue(o)).ToArray()).ToList());
        }

        private static string Cell(object v) => v == null || v is DBNull ? string.Empty : Convert.ToString(v, CultureInfo.CurrentCulture);

        public static void Text(RenderedReport doc, Stream stream)
        {
            var w = new StreamWriter(stream, new UTF8Encoding(false));
            foreach (var line in doc.TextLines()) w.WriteLine(line);
            w.Flush();
        }

        public static void Csv(RenderedReport doc, Stream stream)
        {
            var w = new StreamWriter(stream, new UTF8Encoding(false));
            string Quote(string s) => s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
            foreach (var data in doc.Data)
            {
                var (columns, rows) = Tabulate(data.Value);
                if (doc.Data.Count > 1) w.WriteLine(Quote(data.Key));
                w.WriteLine(string.Join(",", columns.Select(Quote)));
                foreach (var row in rows) w.WriteLine(string.Join(",", row.Select(v => Quote(Cell(v)))));
                if (doc.Data.Count > 1) w.WriteLine();
            }
            w.Flush();
        }

        private static string PngBase64(Image image)
        {
            using (var ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return "data:image/png;base64," + Convert.ToBase64String(ms.ToArray());
            }
        }

        public static void Html(RenderedReport doc, string title, Stream stream)
        {
            var w = new StreamWriter(stream, new UTF8Encoding(false));
            string E(string s) => WebUtility.HtmlEncode(s ?? string.Empty);
            string Css(Color c) => c.IsEmpty ? "transparent" : ColorTranslator.ToHtml(c);
            w.WriteLine("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + E(title) + "</title>");
            w.WriteLine("<style>.page{position:relative;background:#fff;margin:10px auto;border:1px solid #999}.page div,.page img{position:absolute;overflow:hidden;white-space:pre-wrap}table{border-collapse:collapse;margin:10px}td,th{border:1px solid #999;padding:2px 6px}</style></head><body style=\"background:#ddd\">");
            for (int p = 0; p < doc.PageCount; p++)
            {
                w.WriteLine($"<div class=\"page\" style=\"width:{doc.PageSize.Width:0}px;height:{doc.PageSize.Height:0}px\">");
                foreach (var i in doc.OnPage(p))
                {
                    var r = i.Bounds;
                    var pos = string.Format(CultureInfo.InvariantCulture, "left:{0:0}px;top:{1:0}px;width:{2:0}px;height:{3:0}px;", r.X, r.Y, r.Width, r.Height);
                    if (i.Chart != null)
                        using (var bmp = ChartPainter.ToBitmap(i.Chart, Size.Round(r.Size), i.Font ?? SystemFonts.DefaultFont))
                            w.WriteLine($"<img style=\"{pos}\" src=\"{PngBase64(bmp)}\">");
                    else if (i.Image != null) w.WriteLine($"<img style=\"{pos}\" src=\"{PngBase64(i.Image)}\">");
                    else if (i.IsLine) w.WriteLine($"<div style=\"{pos}border-top:1px solid {Css(i.ForeColor)};height:0\"></div>");
                    else
                    {
                        var f = i.Font;
                        var align = ((int)i.Alignment & 0x222) != 0 ? "center" : ((int)i.Alignment & 0x444) != 0 ? "right" : "left";
                        var style = pos + string.Format(CultureInfo.InvariantCulture, "font-family:'{0}';font-size:{1}pt;{2}{3}color:{4};background:{5};text-align:{6}",
                            f?.FontFamily.Name, f?.SizeInPoints ?? 10, f != null && f.Bold ? "font-weight:bold;" : "", f != null && f.Italic ? "font-style:italic;" : "",
                            Css(i.ForeColor), Css(i.BackColor), align);
                        w.WriteLine($"<div style=\"{style}\">{E(i.Text)}</div>");
                    }
                }
                w.WriteLine("</div>");
            }
            foreach (var data in doc.Data)
            {
                var (columns, rows) = Tabulate(data.Value);
                w.WriteLine("<table><caption>" + E(data.Key) + "</caption><tr>" + string.Concat(columns.Select(c => "<th>" + E(c) + "</th>")) + "</tr>");
                foreach (var row in rows) w.WriteLine("<tr>" + string.Concat(row.Select(v => "<td>" + E(Cell(v)) + "</td>")) + "</tr>");
                w.WriteLine("</table>");
            }
            w.WriteLine("</body></html>");
            w.Flush();
        }

        /// <summary>A PDF with Helvetica text at the items' places (1 report unit = 0.72 pt); charts as their values.</summary>
        public static void Pdf(RenderedReport doc, Stream stream)
        {
            // All PDF text is encoded with code page 1252, so characters that code page lacks are
            // replaced rather than shown. DevExpress's PDF export shows such text through embedded
            // fonts.
            var latin = Encoding.GetEncoding(1252);
            const float k = 0.72f;
            float pageW = doc.PageSize.Width * k, pageH = doc.PageSize.Height * k;
            var objects = new List<byte[]>();
            int Add(string body) { objects.Add(latin.GetBytes(body)); return objects.Count; }
            string Esc(string s) => s.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");

            Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add(null); // pages, filled in below
            int regular = Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            int bold = Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>");
            var pageIds = new List<int>();
            for (int p = 0; p < Math.Max(1, doc.PageCount); p++)
            {
                var sb = new StringBuilder();
                foreach (var i in doc.OnPage(p))
                {
                    var r = i.Bounds;
                    if (i.IsLine)
                    {
                        float y = pageH - (r.Y + r.Height / 2) * k;
                        sb.AppendFormat(CultureInfo.InvariantCulture, "{0:0.##} w {1:0.##} {2:0.##} m {3:0.##} {2:0.##} l S\n", Math.Max(0.5f, i.LineWidth * k), r.X * k, y, r.Right * k);
                        continue;
                    }
                    var text = i.Chart != null ? string.Join("\n", i.Chart.ToLines()) : i.Text;
                    // An item with only a picture has no text, so it is skipped and the PDF
                    // carries no images. DevExpress's PDF export draws pictures.
                    if (string.IsNullOrEmpty(text)) continue;
                    // Glyph width is estimated as half the font size instead of being measured, so
                    // wrapping and alignment are only approximate. For a 10 pt font that gives 5
                    // pt per character and 12 pt between lines, whereas DevExpress measures text
                    // with the real font.
                    float size = i.Font?.SizeInPoints ?? 10, charW = size * 0.5f, lead = size * 1.2f;
                    int font = i.Font != null && i.Font.Bold ? 2 : 1;
                    var lines = Wrap(text, i.WordWrap ? Math.Max(1, (int)(r.Width * k / charW)) : int.MaxValue);
                    float top = pageH - r.Y * k - size;
                    for (int n = 0; n < lines.Count; n++)
                    {
                        float width = lines[n].Length * charW, x = r.X * k;
                        if (((int)i.Alignment & 0x222) != 0) x += Math.Max(0, (r.Width * k - width) / 2);
                        else if (((int)i.Alignment & 0x444) != 0) x += Math.Max(0, r.Width * k - width);
                        sb.AppendFormat(CultureInfo.InvariantCulture, "BT /F{0} {1:0.##} Tf {2:0.##} {3:0.##} Td ({4}) Tj ET\n", font, size, x, top - n * lead, Esc(lines[n]));
                    }
                }
                var content = latin.GetBytes(sb.ToString());
                int contentId = Add("<< /Length " + content.Length + " >>\nstream\n" + latin.GetString(content) + "endstream");
                pageIds.Add(Add(string.Format(CultureInfo.InvariantCulture,
                    "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F1 {2} 0 R /F2 {3} 0 R >> >> /Contents {4} 0 R >>",
                    pageW, pageH, regular, bold, contentId)));
            }
            objects[1] = latin.GetBytes("<< /Type /Pages /Kids [" + string.Join(" ", pageIds.Select(id => id + " 0 R")) + "] /Count " + pageIds.Count + " >>");

            var output = new MemoryStream();
            void Write(string s) { var b = latin.GetBytes(s); output.Write(b, 0, b.Length); }
            Write("%PDF-1.4\n");
            var offsets = new List<long>();
            for (int n = 0; n < objects.Count; n++)
            {
                offsets.Add(output.Position);
                Write((n + 1) + " 0 obj\n");
                output.Write(objects[n], 0, objects[n].Length);
                Write("\nendobj\n");
            }
            long xref = output.Position;
            Write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var o in offsets) Write(o.ToString("0000000000") + " 00000 n \n");
            Write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            output.Position = 0;
            output.CopyTo(stream);
        }

        private static List<string> Wrap(string text, int maxChars)
        {
            var result = new List<string>();
            foreach (var raw in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                var line = raw;
                while (line.Length > maxChars)
                {
                    int cut = line.LastIndexOf(' ', maxChars);
                    if (cut <= 0) cut = maxChars;
                    result.Add(line.Substring(0, cut));
                    line = line.Substring(cut).TrimStart();
                }
                result.Add(line);
            }
            return result;
        }
    }
}
