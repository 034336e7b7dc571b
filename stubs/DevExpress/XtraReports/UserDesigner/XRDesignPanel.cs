/*
 * Part of the DevExpress stand-in (written from this repo's callers only): XRDesignPanel is the
 * design surface - a scrolling Panel that draws the report's bands and controls where they are.
 * Click selects, dragging moves (a table cell moves its table), the corner handle resizes, a band's
 * lower edge sets its height, double-click edits the text, Delete removes, arrows nudge. Commands
 * go to the command handlers added with AddCommandHandler before the panel's own defaults.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    /// <summary>The tabs of a design panel; the stand-in's panel has no script editor.</summary>
    public class XRDesignPanelView
    {
        public ScriptEditorView ScriptEditor { get; internal set; }
    }

    public class ScriptEditorView
    {
        public Control SyntaxEditor { get; internal set; }
    }

    /// <summary>
    /// In this stub the panel paints the report's bands and controls itself and handles mouse and
    /// keys directly, while the DevExpress panel hosts a designer host that supplies the design
    /// surface, selection, services and undo.
    /// </summary>
    public class XRDesignPanel : Panel, IServiceProvider
    {
        private const int Strip = 20, Edge = 20, Handle = 6;
        private readonly List<ICommandHandler> _handlers = new List<ICommandHandler>();
        private readonly List<KeyValuePair<Band, RectangleF>> _bands = new List<KeyValuePair<Band, RectangleF>>();
        private readonly List<KeyValuePair<XRControl, RectangleF>> _controls = new List<KeyValuePair<XRControl, RectangleF>>();
        private XtraReport _report;
        private XRControl _selected;
        private Point _dragStart;
        private PointF _origLocation;
        private SizeF _origSize;
        private enum Drag { None, Move, Resize, BandHeight }
        private Drag _drag;
        private ReportState _state;

        public XRDesignPanel()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.Gainsboro;
            ContextMenuStrip = BuildMenu();
        }

        public XtraReport Report
        {
            get => _report;
            internal set { _report = value; _selected = null; ReportState = ReportState.Opened; Invalidate(); }
        }

        public ReportState ReportState
        {
            get => _state;
            set { _state = value; StateChanged?.Invoke(this, EventArgs.Empty); }
        }

        public XRControl SelectedControl
        {
            get => _selected;
            set { _selected = value; Invalidate(); SelectionChanged?.Invoke(this, EventArgs.Empty); }
        }

        internal event EventHandler SelectionChanged;
        /// <summary>Raised when the panel becomes, or stops being, the one the designer works on.</summary>
        public event EventHandler Activated;
        public event EventHandler Deactivated;
        internal void OnActivated() => Activated?.Invoke(this, EventArgs.Empty);
        internal void OnDeactivated() => Deactivated?.Invoke(this, EventArgs.Empty);
        /// <summary>The services of the panel's site; the stand-in's panel is not sited, so none.</summary>
        public new object GetService(Type serviceType) => _services.GetService(serviceType) ?? base.GetService(serviceType);

        private int _tabIndex;
        /// <summary>The panel's shown tab (designer, preview, scripts...); setting another raises SelectedTabIndexChanged.</summary>
        public int SelectedTabIndex { get => _tabIndex; set { if (_tabIndex == value) return; _tabIndex = value; SelectedTabIndexChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler SelectedTabIndexChanged;
        /// <summary>Raised before and after the panel's designer host loads a report.</summary>
        public event EventHandler DesignerHostLoading;
        public event EventHandler<DesignerLoadedEventArgs> DesignerHostLoaded;
        internal void OnDesignerHostLoading() => DesignerHostLoading?.Invoke(this, EventArgs.Empty);
        internal void OnDesignerHostLoaded() => DesignerHostLoaded?.Invoke(this, new DesignerLoadedEventArgs());

        private readonly System.ComponentModel.Design.ServiceContainer _services = new System.ComponentModel.Design.ServiceContainer();
        /// <summary>Adds a service the panel's designer host will offer.</summary>
        public void AddService(Type serviceType, object serviceInstance) => _services.AddService(serviceType, serviceInstance);
        /// <summary>Raised when the selected toolbox item has been used to add a control.</summary>
        public event EventHandler SelectedToolboxItemUsed;
        internal void OnSelectedToolboxItemUsed() => SelectedToolboxItemUsed?.Invoke(this, EventArgs.Empty);

        /// <summary>Adds the toolbox item's components to the report's designer host, when the panel has one.</summary>
        public void ToolPicked(System.Drawing.Design.ToolboxItem item)
        {
            var host = GetService(typeof(System.ComponentModel.Design.IDesignerHost)) as System.ComponentModel.Design.IDesignerHost;
            if (item == null || host == null) return;
            item.CreateComponents(host);
            OnSelectedToolboxItemUsed();
        }
        public XRDesignPanelView View { get; } = new XRDesignPanelView();

        /// <summary>The selected components: the selected control, if any.</summary>
        public object[] GetSelectedComponents() => _selected == null ? new object[0] : new object[] { _selected };
        internal event EventHandler StateChanged;
        /// <summary>Default action for a command that no handler took.</summary>
        internal Action<ReportCommand, object[]> DefaultCommand;

        public void AddCommandHandler(ICommandHandler handler) { if (handler != null) _handlers.Add(handler); }
        public void RemoveCommandHandler(ICommandHandler handler) => _handlers.Remove(handler);

        /// <summary>Later handlers first; one that handles the command ends the chain unless it asks for the next.</summary>
        public void ExecCommand(ReportCommand command, object[] args = null)
        {
            for (int i = _handlers.Count - 1; i >= 0; i--)
            {
                bool useNext = false;
                if (_handlers[i].CanHandleCommand(command, ref useNext))
                {
                    _handlers[i].HandleCommand(command, args ?? new object[0]);
                    if (!useNext) return;
                }
            }
            DefaultCommand?.Invoke(command, args);
        }

        internal void MarkChanged()
        {
            ReportState = ReportState.Changed;
            Invalidate();
        }

        // ---- geometry ----
        private static int Order(Band b) =>
            b is TopMarginBand ? 0 : b is ReportHeaderBand ? 1 : b is PageHeaderBand ? 2 : b is GroupHeaderBand ? 3 : b is DetailBand ? 4 :
            b is DetailReportBand ? 5 : b is GroupFooterBand ? 6 : b is ReportFooterBand ? 7 : b is PageFooterBand ? 8 : b is BottomMarginBand ? 9 : 5;

        private float ReportWidth => _report == null ? 0 : (_report.Landscape ? _report.PageHeight : _report.PageWidth) - _report.Margins.Left - _report.Margins.Right;

        private void Measure()
        {
            _bands.Clear();
            _controls.Clear();
            if (_report == null) return;
            float y = Edge;
            void AddBands(XtraReportBase owner, float indent)
            {
                foreach (var band in owner.Bands.OrderBy(Order).ToList())
                {
                    y += Strip;
                    if (band is DetailReportBand detail) { _bands.Add(new KeyValuePair<Band, RectangleF>(band, new RectangleF(Edge, y - Strip, ReportWidth, 0))); AddBands(detail, indent + 10); continue; }
                    var body = new RectangleF(Edge, y, ReportWidth, Math.Max(band.HeightF, 4));
                    _bands.Add(new KeyValuePair<Band, RectangleF>(band, body));
                    foreach (var c in band.Controls) AddControl(c, body.Location);
                    y += body.Height;
                }
            }
            AddBands(_report, 0);
            AutoScrollMinSize = new Size((int)(ReportWidth + 2 * Edge), (int)(y + Edge));
        }

        private void AddControl(XRControl c, PointF origin)
        {
            var rect = new RectangleF(origin.X + c.LocationF.X, origin.Y + c.LocationF.Y, c.SizeF.Width, c.SizeF.Height);
            _controls.Add(new KeyValuePair<XRControl, RectangleF>(c, rect));
            if (c is XRTable t) foreach (var cell in ReportData.TableCells(t, rect)) _controls.Add(cell);
            else foreach (var child in c.Controls) AddControl(child, rect.Location);
        }

        private PointF ToSurface(Point p) => new PointF(p.X - AutoScrollPosition.X, p.Y - AutoScrollPosition.Y);

        private RectangleF? RectOf(XRControl c) => _controls.Where(k => k.Key == c).Select(k => (RectangleF?)k.Value).FirstOrDefault();

        // ---- drawing ----
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Measure();
            var g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (var kv in _bands)
            {
                var body = kv.Value;
                var strip = new RectangleF(body.X, body.Y - Strip, body.Width, Strip);
                g.FillRectangle(Brushes.LightSteelBlue, strip);
                g.DrawString(kv.Key.Name ?? kv.Key.GetType().Name, Font, Brushes.Black, strip.X + 4, strip.Y + 3);
                if (body.Height > 0) g.FillRectangle(Brushes.White, body);
            }
            foreach (var kv in _controls)
            {
                var c = kv.Key;
                var r = kv.Value;
                if (!c.BackColor.IsEmpty) using (var b = new SolidBrush(c.BackColor)) g.FillRectangle(b, r);
                if (c is XRChart || c is XRPictureBox)
                {
                    if (c is XRPictureBox pb && pb.Image != null) g.DrawImage(pb.Image, r);
                    else g.DrawString(c is XRChart ? "Gráfico" : "Imagen", Font, Brushes.Gray, r);
                }
                else if (c is XRLine) g.DrawLine(Pens.Black, r.Left, r.Top + r.Height / 2, r.Right, r.Top + r.Height / 2);
                else if (!(c is XRTable || c is XRTableRow || c is XRPanel))
                {
                    using (var brush = new SolidBrush(c.ForeColor))
                    using (var sf = PagePainter.Format(c.TextAlignment, c.WordWrap || c.Multiline))
                        g.DrawString(ReportData.DesignText(c), c.Font, brush, r, sf);
                }
                using (var pen = new Pen(Color.Silver) { DashStyle = DashStyle.Dot }) g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            }
            if (_selected != null && RectOf(_selected) is RectangleF sel)
            {
                using (var pen = new Pen(Color.RoyalBlue, 2)) g.DrawRectangle(pen, sel.X, sel.Y, sel.Width, sel.Height);
                g.FillRectangle(Brushes.RoyalBlue, sel.Right - Handle, sel.Bottom - Handle, Handle, Handle);
            }
        }

        // ---- mouse and keys ----
        private XRControl Moved(XRControl c) => c is XRTableCell && c.Parent?.Parent is XRTable t ? t : c is XRTableRow && c.Parent is XRTable t2 ? t2 : c;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            Measure();
            var p = ToSurface(e.Location);
            _drag = Drag.None;
            _dragStart = e.Location;
            // Only the selected item's lower-right corner acts as a resize handle here, whereas
            // the DevExpress designer gives a selected control sizing handles on its sides and
            // corners.
            if (_selected != null && RectOf(Moved(_selected)) is RectangleF handle &&
                new RectangleF(handle.Right - Handle - 2, handle.Bottom - Handle - 2, Handle + 4, Handle + 4).Contains(p))
            {
                _drag = Drag.Resize;
                _origSize = Moved(_selected).SizeF;
                return;
            }
            var hit = _controls.LastOrDefault(k => k.Value.Contains(p)).Key;
            if (hit == null)
            {
                var band = _bands.FirstOrDefault(k => k.Value.Height > 0 && Math.Abs(k.Value.Bottom - p.Y) <= 3 && p.X >= k.Value.Left && p.X <= k.Value.Right).Key;
                if (band != null) { SelectedControl = band; _drag = Drag.BandHeight; _origSize = band.SizeF; return; }
                SelectedControl = _bands.FirstOrDefault(k => k.Value.Contains(p) || new RectangleF(k.Value.X, k.Value.Y - Strip, k.Value.Width, Strip).Contains(p)).Key;
                return;
            }
            SelectedControl = hit;
            if (e.Button == MouseButtons.Left)
            {
                _drag = Drag.Move;
                _origLocation = Moved(hit).LocationF;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_drag == Drag.None || _selected == null || e.Button != MouseButtons.Left) return;
            int dx = e.X - _dragStart.X, dy = e.Y - _dragStart.Y;
            if (_drag == Drag.Move && Math.Abs(dx) + Math.Abs(dy) < 3) return;
            var target = Moved(_selected);
            switch (_drag)
            {
                case Drag.Move: target.LocationF = new PointF(Math.Max(0, _origLocation.X + dx), Math.Max(0, _origLocation.Y + dy)); break;
                case Drag.Resize: target.SizeF = new SizeF(Math.Max(5, _origSize.Width + dx), Math.Max(5, _origSize.Height + dy)); break;
                case Drag.BandHeight: target.HeightF = Math.Max(0, _origSize.Height + dy); break;
            }
            MarkChanged();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_drag != Drag.None) SelectionChanged?.Invoke(this, EventArgs.Empty);
            _drag = Drag.None;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // A double-click opens the modal text dialog of EditText in this stub, while the
            // DevExpress designer edits a label's text in place on the surface.
            if (_selected != null && !(_selected is Band)) EditText();
        }

        protected override bool IsInputKey(Keys keyData) =>
            (keyData & Keys.KeyCode) is Keys k && (k == Keys.Left || k == Keys.Right || k == Keys.Up || k == Keys.Down) || base.IsInputKey(keyData);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Bands take no Delete or arrow keys here, whereas the DevExpress designer can delete
            // a selected band.
            if (_selected == null || _selected is Band) return;
            var target = Moved(_selected);
            int dx = e.KeyCode == Keys.Left ? -1 : e.KeyCode == Keys.Right ? 1 : 0, dy = e.KeyCode == Keys.Up ? -1 : e.KeyCode == Keys.Down ? 1 : 0;
            if (e.KeyCode == Keys.Delete) DeleteSelected();
            else if (dx != 0 || dy != 0)
            {
                if (e.Shift) target.SizeF = new SizeF(Math.Max(5, target.SizeF.Width + dx), Math.Max(5, target.SizeF.Height + dy));
                else target.LocationF = new PointF(Math.Max(0, target.LocationF.X + dx), Math.Max(0, target.LocationF.Y + dy));
                MarkChanged();
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // ---- editing ----
        private ContextMenuStrip BuildMenu()
        {
            var menu = new ContextMenuStrip();
            menu.Items.Add("Editar texto...", null, (s, e) => EditText());
            menu.Items.Add("Fuente...", null, (s, e) => EditFont());
            menu.Items.Add("Color del texto...", null, (s, e) => EditColor());
            var align = new ToolStripMenuItem("Alinear");
            align.DropDownItems.Add("Izquierda", null, (s, e) => Align(ContentAlignment.TopLeft));
            align.DropDownItems.Add("Centro", null, (s, e) => Align(ContentAlignment.TopCenter));
            align.DropDownItems.Add("Derecha", null, (s, e) => Align(ContentAlignment.TopRight));
            menu.Items.Add(align);
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add("Eliminar", null, (s, e) => DeleteSelected());
            menu.Opening += (s, e) => e.Cancel = _selected == null || _selected is Band;
            return menu;
        }

        /// <summary>
        /// Text is edited in a separate modal dialog in this stub, while the DevExpress designer
        /// edits a label's text in place on the surface.
        /// </summary>
        internal void EditText()
        {
            if (_selected == null || _selected is Band) return;
            using (var form = new Form { Text = "Texto", Size = new Size(420, 260), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                var box = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true, Text = _selected.Text };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
                var ok = new Button { Text = "Aceptar", DialogResult = DialogResult.OK };
                buttons.Controls.Add(new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel });
                buttons.Controls.Add(ok);
                form.Controls.Add(box);
                form.Controls.Add(buttons);
                form.CancelButton = buttons.Controls[0] as Button;
                if (form.ShowDialog(FindForm()) == DialogResult.OK && box.Text != _selected.Text)
                {
                    _selected.Text = box.Text;
                    MarkChanged();
                    SelectionChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        private void EditFont()
        {
            if (_selected == null) return;
            using (var dialog = new FontDialog { Font = _selected.Font })
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) { _selected.Font = dialog.Font; MarkChanged(); }
        }

        private void EditColor()
        {
            if (_selected == null) return;
            using (var dialog = new ColorDialog { Color = _selected.ForeColor })
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) { _selected.ForeColor = dialog.Color; MarkChanged(); }
        }

        private void Align(ContentAlignment a)
        {
            if (_selected == null) return;
            _selected.TextAlignment = a;
            MarkChanged();
        }

        internal void DeleteSelected()
        {
            // This stub deletes only controls that have a parent, never a band, whereas the
            // DevExpress designer can also delete a selected band.
            if (_selected == null || _selected is Band || _selected.Parent == null) return;
            _selected.Parent.Controls.Remove(_selected);
            SelectedControl = null;
            MarkChanged();
        }

        /// <summary>Adds a label (bound to a field when one is given) to the selected band, or the detail band.</summary>
        internal void AddLabel(string field)
        {
            if (_report == null) return;
            var band = (_selected as Band) ?? _selected?.Band ?? _report.Bands.OfType<DetailBand>().FirstOrDefault();
            if (band == null || band is DetailReportBand) band = _report.Bands.OfType<DetailBand>().FirstOrDefault();
            if (band == null) { band = new DetailBand { Name = "Detail" }; _report.Bands.Add(band); }
            var label = new XRLabel { Name = "xrLabel" + (ReportData.Flatten(_report).Count() + 1), LocationF = new PointF(10, 10), SizeF = new SizeF(150, 23) };
            if (field != null) label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[" + field + "]"));
            else label.Text = "Etiqueta";
            band.Controls.Add(label);
            if (band.HeightF < 40) band.HeightF = 40;
            SelectedControl = label;
            MarkChanged();
        }
    }
}
