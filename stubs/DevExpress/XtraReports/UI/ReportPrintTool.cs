/*
 * Part of the DevExpress stand-in (written from this repo's callers only): the report preview - a
 * window with the laid-out pages (texts, tables, charts), one tab per bound table or list with its
 * rows and one per chart with its points - plus printing through PrintDocument and the exports.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class ReportPrintTool : IDisposable
    {
        private ReportPreviewForm _form;

        public ReportPrintTool(XtraReport report) { Report = report; }

        public XtraReport Report { get; }

        public void ShowPreview()
        {
            _form = new ReportPreviewForm(Report);
            _form.Show();
        }

        public DialogResult ShowPreviewDialog()
        {
            using (_form = new ReportPreviewForm(Report))
                return _form.ShowDialog();
        }

        /// <summary>
        /// This asks through a PrintDialog before printing, and any failure ends in a message box.
        /// The DevExpress Print() without arguments sends the document straight to the default
        /// printer; its PrintDialog() is the call that asks first.
        /// </summary>
        public void Print() => ReportPreviewForm.PrintDocument(Report.Render(), Report.DisplayName ?? Report.Name);

        public void Dispose() => _form?.Dispose();
    }

    internal sealed class ReportPreviewForm : Form
    {
        private readonly XtraReport _report;
        private readonly RenderedReport _doc;

        public ReportPreviewForm(XtraReport report)
        {
            _report = report;
            _doc = report.Render();
            Text = "Vista previa" + (string.IsNullOrEmpty(report.DisplayName ?? report.Name) ? "" : " - " + (report.DisplayName ?? report.Name));
            Size = new Size(Math.Min(1000, (int)_doc.PageSize.Width + 80), 800);
            StartPosition = FormStartPosition.CenterScreen;

            var tabs = new TabControl { Dock = DockStyle.Fill };
            var pagesTab = new TabPage("Reporte");
            pagesTab.Controls.Add(new PagesView(_doc) { Dock = DockStyle.Fill });
            tabs.TabPages.Add(pagesTab);
            foreach (var data in _doc.Data)
            {
                var tab = new TabPage("Datos: " + data.Key);
                var grid = new DataGridView
                {
                    Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells
                };
                var (columns, rows) = DocumentExport.Tabulate(data.Value);
                foreach (var c in columns) grid.Columns.Add(c, c);
                foreach (var r in rows) grid.Rows.Add(r.Select(v => v is DBNull ? null : v is byte[] ? "(binario)" : v).ToArray());
                tab.Controls.Add(grid);
                tabs.TabPages.Add(tab);
            }
            // One tab per chart with its series' points (series, argument, values).
            foreach (var chart in _doc.Items.Where(i => i.Chart != null).Select(i => i.Chart).Distinct())
            {
                var tab = new TabPage("Gráfica" + (chart.Titles.Count > 0 ? ": " + chart.Titles[0].Text : ""));
                var grid = new DataGridView
                {
                    Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells
                };
                grid.Columns.Add("Serie", "Serie");
                grid.Columns.Add("Argumento", "Argumento");
                grid.Columns.Add("Valor", "Valor");
                foreach (var s in chart.Series)
                    foreach (var p in s.Points)
                        grid.Rows.Add(s.Name, chart.FormatArgument(p.Argument), string.Join("; ", p.Values));
                tab.Controls.Add(grid);
                tabs.TabPages.Add(tab);
            }

            var tools = new ToolStrip();
            tools.Items.Add("Imprimir...", null, (s, e) => PrintDocument(_doc, Text));
            var export = new ToolStripDropDownButton("Exportar");
            // Only four export formats are offered here, each calling the report's own export
            // method with the chosen file name, fewer than the DevExpress preview lists.
            export.DropDownItems.Add("PDF...", null, (s, e) => Export("PDF (*.pdf)|*.pdf", _report.ExportToPdf));
            export.DropDownItems.Add("HTML...", null, (s, e) => Export("HTML (*.html)|*.html", _report.ExportToHtml));
            export.DropDownItems.Add("Texto...", null, (s, e) => Export("Texto (*.txt)|*.txt", _report.ExportToText));
            export.DropDownItems.Add("CSV...", null, (s, e) => Export("CSV (*.csv)|*.csv", _report.ExportToCsv));
            tools.Items.Add(export);
            tools.Items.Add(new ToolStripLabel(_doc.PageCount + (_doc.PageCount == 1 ? " página" : " páginas")));
            tools.Items.Add(new ToolStripButton("Cerrar", null, (s, e) => Close()) { Alignment = ToolStripItemAlignment.Right });

            Controls.Add(tabs);
            Controls.Add(tools);
        }

        private void Export(string filter, Action<string> export)
        {
            using (var dialog = new SaveFileDialog { Filter = filter, FileName = _report.DisplayName ?? _report.Name ?? "Reporte" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                try { export(dialog.FileName); }
                catch (Exception ex) { MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
        }

        internal static void PrintDocument(RenderedReport doc, string name)
        {
            try
            {
                using (var pd = new PrintDocument { DocumentName = name ?? "Reporte" })
                {
                    int page = 0;
                    pd.DefaultPageSettings.Landscape = doc.PageSize.Width > doc.PageSize.Height;
                    pd.PrintPage += (s, e) =>
                    {
                        PagePainter.Paint(e.Graphics, doc, page, PointF.Empty);
                        e.HasMorePages = ++page < doc.PageCount;
                    };
                    using (var dialog = new PrintDialog { Document = pd, UseEXDialog = true })
                        if (dialog.ShowDialog() == DialogResult.OK) pd.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo imprimir: " + ex.Message, name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>The pages one under the other; only the visible part is drawn.</summary>
        private sealed class PagesView : Panel
        {
            private const int Gap = 16;
            private readonly RenderedReport _doc;

            public PagesView(RenderedReport doc)
            {
                _doc = doc;
                AutoScroll = true;
                BackColor = Color.DarkGray;
                DoubleBuffered = true;
                ResizeRedraw = true;
                AutoScrollMinSize = new Size((int)doc.PageSize.Width + 2 * Gap, (int)(doc.PageCount * (doc.PageSize.Height + Gap)) + Gap);
            }

            protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); Invalidate(); }
            protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); Invalidate(); }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                float x = Math.Max(Gap, (ClientSize.Width - _doc.PageSize.Width) / 2) + AutoScrollPosition.X;
                for (int p = 0; p < _doc.PageCount; p++)
                {
                    float y = Gap + p * (_doc.PageSize.Height + Gap) + AutoScrollPosition.Y;
                    var page = new RectangleF(x, y, _doc.PageSize.Width, _doc.PageSize.Height);
                    if (!page.IntersectsWith(e.ClipRectangle)) continue;
                    e.Graphics.FillRectangle(Brushes.Gray, page.X + 3, page.Y + 3, page.Width, page.Height);
                    e.Graphics.FillRectangle(Brushes.White, page);
                    var state = e.Graphics.Save();
                    e.Graphics.SetClip(page);
                    PagePainter.Paint(e.Graphics, _doc, p, page.Location);
                    e.Graphics.Restore(state);
                }
            }
        }
    }
}
