/*
 * Part of the DevExpress stand-in (written from this repo's callers only): the parts a report is
 * made of - bands and controls (labels, tables, panels, pictures, lines, charts) with their text,
 * position, font and colours, and the data bindings / expression bindings that fill their text.
 * Positions are in report units (hundredths of an inch, drawn as one pixel each).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraCharts;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Binds a property (usually "Text") to a data member such as "table.column".</summary>
    public class XRBinding
    {
        public XRBinding() { }
        public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, null) { }
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
            FormatString = formatString;
        }

        public string PropertyName { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string FormatString { get; set; }
        /// <summary>The control whose DataBindings hold the binding.</summary>
        public XRControl Control { get; internal set; }
        public void Assign(object dataSource, string dataMember) { DataSource = dataSource; DataMember = dataMember; }
    }

    public class XRBindingCollection : Collection<XRBinding>
    {
        internal XRControl Owner;
        protected override void InsertItem(int index, XRBinding item) { item.Control = Owner; base.InsertItem(index, item); }
        protected override void RemoveItem(int index) { this[index].Control = null; base.RemoveItem(index); }
        public XRBinding Add(string propertyName, object dataSource, string dataMember) => Add(propertyName, dataSource, dataMember, null);

        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString)
        {
            var b = new XRBinding(propertyName, dataSource, dataMember, formatString);
            Add(b);
            return b;
        }

        public void AddRange(IEnumerable<XRBinding> bindings) { foreach (var b in bindings) Add(b); }
        public XRBinding this[string propertyName] => this.FirstOrDefault(b => b.PropertyName == propertyName);
    }

    /// <summary>Sets a property from an expression such as "[NOMBRE] + ' ' + [APELLIDO]".</summary>
    public class ExpressionBinding
    {
        public ExpressionBinding() { }
        public ExpressionBinding(string propertyName, string expression) : this("BeforePrint", propertyName, expression) { }
        public ExpressionBinding(string eventName, string propertyName, string expression)
        {
            EventName = eventName;
            PropertyName = propertyName;
            Expression = expression;
        }

        public string EventName { get; set; }
        public string PropertyName { get; set; }
        public string Expression { get; set; }
    }

    public class ExpressionBindingCollection : Collection<ExpressionBinding>
    {
        public void AddRange(IEnumerable<ExpressionBinding> bindings) { foreach (var b in bindings) Add(b); }

        /// <summary>The binding of the property for the event (null when there is none).</summary>
        public ExpressionBinding this[string eventName, string propertyName] => this.FirstOrDefault(b => b.EventName == eventName && b.PropertyName == propertyName);
        public void AddExpression(string eventName, string propertyName, string expression) => Add(new ExpressionBinding(eventName, propertyName, expression));
        public void RemoveExpression(string eventName, string propertyName) { var b = this[eventName, propertyName]; if (b != null) Remove(b); }
    }

    public class XRControlCollection : Collection<XRControl>
    {
        private readonly XRControl _owner;
        internal XRControlCollection(XRControl owner) { _owner = owner; }
        internal XRControl Owner => _owner;

        public void AddRange(IEnumerable<XRControl> controls) { foreach (var c in controls.ToList()) Add(c); }
        public XRControl this[string name] => this.FirstOrDefault(c => c.Name == name);

        protected override void InsertItem(int index, XRControl item)
        {
            item.Parent?.Controls.Remove(item);
            item.Parent = _owner;
            base.InsertItem(index, item);
            (item as Band)?.RaiseParentChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var c in this) c.Parent = null;
            base.ClearItems();
        }
    }

    /// <summary>A typed view over a control's Controls (table rows, row cells).</summary>
    public class XRTypedControlCollection<T> : IEnumerable<T>, ICollection where T : XRControl
    {
        void ICollection.CopyTo(Array array, int index) => _controls.OfType<T>().ToArray().CopyTo(array, index);
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => this;
        private readonly XRControlCollection _controls;
        internal XRTypedControlCollection(XRControlCollection controls) { _controls = controls; }

        public int Count => _controls.OfType<T>().Count();
        public T this[int index] => _controls.OfType<T>().ElementAt(index);
        public void Add(T item) => _controls.Add(item);
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) _controls.Add(i); }
        public void Remove(T item) => _controls.Remove(item);
        public IEnumerator<T> GetEnumerator() => _controls.OfType<T>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class XRControl : Component
    {
        private Font _font;
        private Color _foreColor = Color.Empty, _backColor = Color.Empty;

        public XRControl()
        {
            Controls = new XRControlCollection(this);
            DataBindings.Owner = this;
        }

        public string Name { get; set; }
        public virtual string Text { get; set; } = string.Empty;

        /// <summary>The styles of a control, as the designer selects them.</summary>
        public class XRControlStyles : Component
        {
            public XRControlStyle Style { get; set; }
        }
        public PointF LocationF { get; set; }
        public SizeF SizeF { get; set; } = new SizeF(100, 23);

        // The same bounds read edge by edge, in the parent's coordinates (the designer's pieces use these).
        [Browsable(false)] public float LeftF { get => LocationF.X; set => LocationF = new PointF(value, LocationF.Y); }
        [Browsable(false)] public float TopF { get => LocationF.Y; set => LocationF = new PointF(LocationF.X, value); }
        [Browsable(false)] public float RightF => LeftF + WidthF;
        [Browsable(false)] public float BottomF => TopF + HeightF;
        [Browsable(false)] public PointF RightBottomF => new PointF(RightF, BottomF);
        /// <summary>The control whose grid the location (or right-bottom corner) is aligned to: the parent.</summary>
        [Browsable(false)] public XRControl LocationParent => Parent;
        [Browsable(false)] public XRControl RightBottomParent => Parent;
        /// <summary>The point rounded to the report's snap grid (unchanged when the report has none).</summary>
        public PointF SnapPointToGrid(PointF point)
        {
            SizeF grid = RootReport?.GridSizeF ?? SizeF.Empty;
            float x = grid.Width > 0 ? (float)Math.Round(point.X / grid.Width) * grid.Width : point.X;
            float y = grid.Height > 0 ? (float)Math.Round(point.Y / grid.Height) * grid.Height : point.Y;
            return new PointF(x, y);
        }
        /// <summary>The bounds in the coordinates of the control's band.</summary>
        [Browsable(false)]
        public RectangleF BoundsRelativeToBand
        {
            get
            {
                var r = BoundsF;
                for (XRControl c = Parent; c != null && !(c is Band); c = c.Parent) r.Offset(c.LocationF);
                return r;
            }
        }
        /// <summary>Whether the designer aligns the control to its neighbours' edges while it moves.</summary>
        [Browsable(false)] public virtual bool SupportSnapLines => true;
        [Browsable(false)] public bool HasExpressions => ExpressionBindings.Count > 0;
        /// <summary>The controls inside this one that are printed.</summary>
        public IEnumerable<XRControl> GetPrintableControls() => Controls.Where(c => c.Visible);
        /// <summary>The control the designer edits for this one (itself; the stand-in has no proxies).</summary>
        [Browsable(false)] public XRControl RealControl => this;
        /// <summary>Report units per inch: the stand-in's reports measure in hundredths of an inch.</summary>
        [Browsable(false)] public float Dpi => 100f;
        /// <summary>Matches the control to the report's Dpi; the stand-in's controls all keep 100.</summary>
        public void SyncDpi(float dpi) { }
        [Browsable(false)] public RectangleF ClientRectangleF => new RectangleF(PointF.Empty, SizeF);
        /// <summary>A rectangle in this control's coordinates moved to its band's coordinates, and back.</summary>
        public RectangleF RectangleFToBand(RectangleF rect) { for (XRControl c = this; c != null && !(c is Band); c = c.Parent) rect.Offset(c.LocationF); return rect; }
        /// <summary>The same, with a layout option the stand-in's left-to-right layout ignores.</summary>
        public RectangleF RectangleFToBand(RectangleF rect, bool option) => RectangleFToBand(rect);
        public RectangleF RectangleFFromBand(RectangleF rect) { for (XRControl c = this; c != null && !(c is Band); c = c.Parent) rect.Offset(-c.LocationF.X, -c.LocationF.Y); return rect; }
        /// <summary>The control's bounds in the band's coordinates (the stand-in lays out left to right only).</summary>
        public virtual RectangleF GetBounds(Band band, bool rightToLeft) => BoundsRelativeToBand;
        /// <summary>The report (or detail report) the control lies in.</summary>
        [Browsable(false)] public XtraReportBase Report { get { for (XRControl c = Parent; c != null; c = c.Parent) if (c is XtraReportBase r) return r; return null; } }
        /// <summary>Whether a control of the type may be put inside this one: only bands and panels hold controls.</summary>
        public virtual bool CanAddControl(Type controlType, XRControl control) => false;
        /// <summary>Kept for the designer; the stand-in's preview lays controls out where they are placed.</summary>
        public VerticalAnchorStyles AnchorVertical { get; set; }
        public bool Visible { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool WordWrap { get; set; } = true;
        public bool Multiline { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.TopLeft;
        public string TextFormatString { get; set; }
        public object Tag { get; set; }

        /// <summary>Font, ForeColor and BackColor fall back to the parent's when not set.</summary>
        /// <summary>Font, ForeColor and BackColor not set on the control come from its style (StyleName), if any.</summary>
        public Font Font { get => _font ?? FindStyle()?.Font ?? Parent?.Font ?? XtraReportBase.DefaultReportFont; set => _font = value; }
        public Color ForeColor { get => !_foreColor.IsEmpty ? _foreColor : FindStyle() is XRControlStyle s && !s.ForeColor.IsEmpty ? s.ForeColor : Parent?.ForeColor ?? Color.Black; set => _foreColor = value; }
        public Color BackColor { get => !_backColor.IsEmpty ? _backColor : FindStyle()?.BackColor ?? Color.Empty; set => _backColor = value; }
        /// <summary>The font the control is drawn with (its own or the inherited one).</summary>
        public Font GetEffectiveFont() => Font;
        /// <summary>The colour the control's text is drawn with (its own or the inherited one).</summary>
        public Color GetEffectiveForeColor() => ForeColor;
        [Browsable(false)] public bool IsDisposed { get; private set; }
        /// <summary>A disposed control leaves its parent.</summary>
        protected override void Dispose(bool disposing)
        {
            Parent?.Controls.Remove(this);
            IsDisposed = true;
            base.Dispose(disposing);
        }
        public DevExpress.XtraPrinting.BorderSide Borders { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public float BorderWidth { get; set; } = 1;
        public DevExpress.XtraPrinting.BorderDashStyle BorderDashStyle { get; set; }
        /// <summary>The sides with a border (the control's own; the stand-in has no styles to inherit from).</summary>
        public DevExpress.XtraPrinting.BorderSide GetEffectiveBorders() => Borders;
        /// <summary>Whether a right-to-left setting turns the control's printed content; the stand-in lays out left to right only.</summary>
        [Browsable(false)] public bool AffectBrickRightToLeft => false;

        [Browsable(false)] public XRControlCollection Controls { get; }
        [Browsable(false)] public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        [Browsable(false)] public ExpressionBindingCollection ExpressionBindings { get; } = new ExpressionBindingCollection();
        [Browsable(false)] public XRControl Parent { get; internal set; }
        /// <summary>Whether the end-user designer keeps the control from being changed (own setting or a parent's).</summary>
        public bool LockedInUserDesigner { get; set; }

        /// <summary>Moves the control to the end (front) or the start (back) of its parent's controls.</summary>
        public void BringToFront() { var p = Parent; if (p == null) return; p.Controls.Remove(this); p.Controls.Add(this); }
        public void SendToBack() { var p = Parent; if (p == null) return; p.Controls.Remove(this); p.Controls.Insert(0, this); }
        [Browsable(false)] public bool ActualLockedInUserDesigner => LockedInUserDesigner || (Parent?.ActualLockedInUserDesigner ?? false);

        [Browsable(false)]
        public XtraReport RootReport
        {
            get
            {
                XRControl c = this;
                while (c.Parent != null) c = c.Parent;
                return c as XtraReport;
            }
        }

        [Browsable(false)]
        public Band Band
        {
            get
            {
                XRControl c = this;
                while (c != null && !(c is Band)) c = c.Parent;
                return (Band)c;
            }
        }

        [Browsable(false)] public float WidthF { get => SizeF.Width; set => SizeF = new SizeF(value, SizeF.Height); }
        [Browsable(false)] public float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }
        [Browsable(false)] public RectangleF BoundsF { get => new RectangleF(LocationF, SizeF); set { LocationF = value.Location; SizeF = value.Size; } }

        /// <summary>Raised for each row before the control's text is taken.</summary>
        public event System.Drawing.Printing.PrintEventHandler BeforePrint;

        internal bool RaiseBeforePrint()
        {
            if (BeforePrint == null) return true;
            var e = new System.Drawing.Printing.PrintEventArgs();
            BeforePrint(this, e);
            return !e.Cancel;
        }

        public override string ToString() => (Name ?? GetType().Name) + (string.IsNullOrEmpty(Text) ? "" : ": " + Text);
    }

    public partial class XRLabel : XRFieldEmbeddableControl
    {
        public bool AutoWidth { get; set; }
        public bool CanShrink { get; set; }
        /// <summary>Whether the label's size can be worked out from its text (the stand-in measures any label).</summary>
        [Browsable(false)] public virtual bool CanMeasureText => true;
        /// <summary>Whether the shown text comes from a data or expression binding.</summary>
        [Browsable(false)] public bool HasDisplayAnyBinding =>
            DataBindings.Any(b => b.PropertyName == "Text") || ExpressionBindings.Any(b => b.PropertyName == "Text");
        public XRSummary Summary { get; } = new XRSummary();
        [Browsable(false)] public bool HasSummary => Summary.Running != SummaryRunning.None;
    }

    public class XRPanel : XRControl
    {
        public override bool CanAddControl(Type controlType, XRControl control) => !typeof(Band).IsAssignableFrom(controlType);
    }

    public partial class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
    }

    public class XRLine : XRControl
    {
        public float LineWidth { get; set; } = 1;
    }

    public partial class XRTableCell : XRLabel
    {
        public double Weight { get; set; } = 1;
        [Browsable(false)] public XRTableRow Row => Parent as XRTableRow;
    }

    public partial class XRTableRow : XRControl
    {
        public double Weight { get; set; } = 1;
        [Browsable(false)] public XRTypedControlCollection<XRTableCell> Cells => new XRTypedControlCollection<XRTableCell>(Controls);
        [Browsable(false)] public XRTable Table => Parent as XRTable;
    }

    public partial class XRTable : XRControl
    {
        [Browsable(false)] public XRTypedControlCollection<XRTableRow> Rows => new XRTypedControlCollection<XRTableRow>(Controls);
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A chart inside a report: series of argument/value points, drawn in the preview.</summary>
    public partial class XRChart : XRControl, ISupportInitialize, DevExpress.XtraCharts.Native.IChartContainer, DevExpress.XtraCharts.Native.IChartInteractionProvider
    {
        internal readonly ChartModel Model = new ChartModel();

        DevExpress.XtraCharts.Native.IChartInteractionProvider DevExpress.XtraCharts.Native.IChartContainer.InteractionProvider => this;
        /// <summary>The stand-in's chart has no window of its own: points stay in screen coordinates.</summary>
        Point DevExpress.XtraCharts.Native.IChartInteractionProvider.PointToClient(Point screenPoint) => screenPoint;

        public XRChart() { SizeF = new SizeF(300, 200); }

        [Browsable(false)] public SeriesCollection Series => Model.Series;
        [Browsable(false)] public Legend Legend => Model.Legend;
        [Browsable(false)] public ChartTitleCollection Titles => Model.Titles;
        [Browsable(false)] public Diagram Diagram { get => Model.Diagram; set => Model.Diagram = value; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class Band : XRControl
    {
        public Band() { SizeF = new SizeF(0, 100); }
        [Browsable(false)] public virtual BandKind BandKind => BandKind.None;
        public override bool CanAddControl(Type controlType, XRControl control) => !typeof(Band).IsAssignableFrom(controlType);
        [Browsable(false)] public bool HasChildren => Controls.Count > 0;
        [Browsable(false)] public bool HasSubBands => false;
        /// <summary>The band's own area, at the origin.</summary>
        public RectangleF GetClientRectangle() => new RectangleF(PointF.Empty, SizeF);
        /// <summary>Whether the band is shown expanded on the design surface.</summary>
        [Browsable(false)] public bool Expanded { get; set; } = true;
        public bool KeepTogether { get; set; }
        /// <summary>Whether the band's layout is suspended (SuspendLayout without ResumeLayout).</summary>
        [Browsable(false)] public bool Suspended { get; private set; }
        public override void SuspendLayout() => Suspended = true;
        public override void ResumeLayout() => Suspended = false;
        /// <summary>Where the band kind comes in the report's band order.</summary>
        public virtual int GetWeightingFactor() => (int)BandKind * 1000;
        /// <summary>The height the band may take for the wanted one: never negative.</summary>
        public float ValidateHeight(float height) => Math.Max(0f, height);
        /// <summary>Raised after the band is put into (or taken out of) a parent.</summary>
        public event EventHandler<DevExpress.XtraReports.Native.ChangeEventArgs> ParentChangedInternal;
        internal void RaiseParentChanged() => ParentChangedInternal?.Invoke(this, new DevExpress.XtraReports.Native.ChangeEventArgs());
    }

    public class TopMarginBand : Band { public override BandKind BandKind => BandKind.TopMargin; }
    public class BottomMarginBand : Band { public override BandKind BandKind => BandKind.BottomMargin; }
    public class ReportHeaderBand : Band { public override BandKind BandKind => BandKind.ReportHeader; }
    /// <summary>A page header or footer, printed on the pages PrintOn chooses.</summary>
    public class PageBand : Band { public PrintOnPages PrintOn { get; set; } }
    public enum PrintOnPages { AllPages }
    public class PageHeaderBand : PageBand { public override BandKind BandKind => BandKind.PageHeader; }
    /// <summary>A group header or footer; Level is its nesting level.</summary>
    public abstract class GroupBand : Band
    {
        [DisplayName("Level")] public int Level { get; set; }
    }
    public class GroupHeaderBand : GroupBand
    {
        /// <summary>Group headers come in band order by level: the outermost (highest level) first.</summary>
        public static int GetWeightingFactor(int level) => (int)BandKind.GroupHeader * 1000 - level;
        public override int GetWeightingFactor() => GetWeightingFactor(Level);
        public override BandKind BandKind => BandKind.GroupHeader;
        public XRGroupSortingSummary SortingSummary { get; } = new XRGroupSortingSummary();
    }
    public class DetailBand : Band { public override BandKind BandKind => BandKind.Detail; }
    public class GroupFooterBand : GroupBand
    {
        /// <summary>Group footers come in band order by level: the outermost (highest level) last.</summary>
        public static int GetWeightingFactor(int level) => (int)BandKind.GroupFooter * 1000 + level;
        public override int GetWeightingFactor() => GetWeightingFactor(Level);
        public override BandKind BandKind => BandKind.GroupFooter;
    }
    public class ReportFooterBand : Band { public override BandKind BandKind => BandKind.ReportFooter; }
    public class PageFooterBand : PageBand { public override BandKind BandKind => BandKind.PageFooter; }

    public class BandCollection : XRTypedControlCollection<Band>
    {
        internal BandCollection(XRControlCollection controls) : base(controls) { Report = controls.Owner as XtraReportBase; }
        /// <summary>The report (or detail report) whose bands these are.</summary>
        public XtraReportBase Report { get; }
        public Band this[string name] => this.FirstOrDefault(b => b.Name == name);
        public Band this[BandKind kind] => this.FirstOrDefault(b => b.BandKind == kind);
        public T GetBandByType<T>() where T : Band => this.OfType<T>().FirstOrDefault();
    }

    /// <summary>A report or a detail report: bands printed once per row of DataSource / DataMember.</summary>
    public partial class XtraReportBase : Band
    {
        /// <summary>The report's own DataSource, else the nearest parent report's.</summary>
        public object GetEffectiveDataSource() => DevExpress.XtraReports.Native.ReportHelper.GetEffectiveDataSource(this);
        internal static readonly Font DefaultReportFont = new Font("Arial", 9.75f);
        /// <summary>The types of the components a report designs (its bands and controls).</summary>
        public static Type[] XRComponentTypes => new[] { typeof(XRControl) };
        internal object CurrentRow;

        [Browsable(false)] public BandCollection Bands => new BandCollection(Controls);
        [Browsable(false)] public object DataSource { get; set; }
        public string DataMember { get; set; } = string.Empty;
        [Browsable(false)] public IEnumerable<VerticalBand> VerticalBands => Bands.OfType<VerticalBand>();

        /// <summary>A new band of the given kind (null for None).</summary>
        public static Band CreateBand(BandKind kind)
        {
            switch (kind)
            {
                case BandKind.TopMargin: return new TopMarginBand();
                case BandKind.ReportHeader: return new ReportHeaderBand();
                case BandKind.PageHeader: return new PageHeaderBand();
                case BandKind.GroupHeader: return new GroupHeaderBand();
                case BandKind.Detail: return new DetailBand();
                case BandKind.DetailReport: return new DetailReportBand();
                case BandKind.GroupFooter: return new GroupFooterBand();
                case BandKind.ReportFooter: return new ReportFooterBand();
                case BandKind.PageFooter: return new PageFooterBand();
                case BandKind.BottomMargin: return new BottomMarginBand();
                case BandKind.VerticalHeader: return new VerticalHeaderBand();
                case BandKind.VerticalDetail: return new VerticalDetailBand();
                case BandKind.VerticalTotal: return new VerticalTotalBand();
                default: return null;
            }
        }

        /// <summary>The value of a column of the row being printed (inside BeforePrint handlers).</summary>
        public object GetCurrentColumnValue(string columnName) => ReportData.GetValue(CurrentRow, columnName);
    }

    public class DetailReportBand : XtraReportBase { public override BandKind BandKind => BandKind.DetailReport; }
}
