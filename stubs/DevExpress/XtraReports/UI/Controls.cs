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
    }

    public class XRBindingCollection : Collection<XRBinding>
    {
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
    }

    public class XRControlCollection : Collection<XRControl>
    {
        private readonly XRControl _owner;
        internal XRControlCollection(XRControl owner) { _owner = owner; }

        public void AddRange(IEnumerable<XRControl> controls) { foreach (var c in controls.ToList()) Add(c); }
        public XRControl this[string name] => this.FirstOrDefault(c => c.Name == name);

        protected override void InsertItem(int index, XRControl item)
        {
            item.Parent?.Controls.Remove(item);
            item.Parent = _owner;
            base.InsertItem(index, item);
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
    public class XRTypedControlCollection<T> : IEnumerable<T> where T : XRControl
    {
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

    public class XRControl : Component
    {
        private Font _font;
        private Color _foreColor = Color.Empty, _backColor = Color.Empty;

        public XRControl()
        {
            Controls = new XRControlCollection(this);
        }

        public string Name { get; set; }
        public virtual string Text { get; set; } = string.Empty;
        public PointF LocationF { get; set; }
        public SizeF SizeF { get; set; } = new SizeF(100, 23);
        public bool Visible { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool WordWrap { get; set; } = true;
        public bool Multiline { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.TopLeft;
        public string TextFormatString { get; set; }
        public object Tag { get; set; }

        /// <summary>Font, ForeColor and BackColor fall back to the parent's when not set.</summary>
        public Font Font { get => _font ?? Parent?.Font ?? XtraReportBase.DefaultReportFont; set => _font = value; }
        public Color ForeColor { get => !_foreColor.IsEmpty ? _foreColor : Parent?.ForeColor ?? Color.Black; set => _foreColor = value; }
        public Color BackColor { get => _backColor; set => _backColor = value; }

        [Browsable(false)] public XRControlCollection Controls { get; }
        [Browsable(false)] public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        [Browsable(false)] public ExpressionBindingCollection ExpressionBindings { get; } = new ExpressionBindingCollection();
        [Browsable(false)] public XRControl Parent { get; internal set; }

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

    public class XRLabel : XRControl { }

    public class XRPanel : XRControl { }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
    }

    public class XRLine : XRControl
    {
        public float LineWidth { get; set; } = 1;
    }

    public class XRTableCell : XRLabel
    {
        public float Weight { get; set; } = 1;
    }

    public class XRTableRow : XRControl
    {
        public float Weight { get; set; } = 1;
        [Browsable(false)] public XRTypedControlCollection<XRTableCell> Cells => new XRTypedControlCollection<XRTableCell>(Controls);
    }

    public class XRTable : XRControl
    {
        [Browsable(false)] public XRTypedControlCollection<XRTableRow> Rows => new XRTypedControlCollection<XRTableRow>(Controls);
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A chart inside a report: series of argument/value points, drawn in the preview.</summary>
    public class XRChart : XRControl, ISupportInitialize
    {
        internal readonly ChartModel Model = new ChartModel();

        public XRChart() { SizeF = new SizeF(300, 200); }

        [Browsable(false)] public SeriesCollection Series => Model.Series;
        [Browsable(false)] public Legend Legend => Model.Legend;
        [Browsable(false)] public ChartTitleCollection Titles => Model.Titles;
        [Browsable(false)] public Diagram Diagram { get => Model.Diagram; set => Model.Diagram = value; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Band : XRControl
    {
        public Band() { SizeF = new SizeF(0, 100); }
    }

    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class ReportHeaderBand : Band { }
    public class PageHeaderBand : Band { }
    public class GroupHeaderBand : Band { }
    public class DetailBand : Band { }
    public class GroupFooterBand : Band { }
    public class ReportFooterBand : Band { }
    public class PageFooterBand : Band { }

    public class BandCollection : XRTypedControlCollection<Band>
    {
        internal BandCollection(XRControlCollection controls) : base(controls) { }
        public Band this[string name] => this.FirstOrDefault(b => b.Name == name);
        public T GetBandByType<T>() where T : Band => this.OfType<T>().FirstOrDefault();
    }

    /// <summary>A report or a detail report: bands printed once per row of DataSource / DataMember.</summary>
    public class XtraReportBase : Band
    {
        internal static readonly Font DefaultReportFont = new Font("Arial", 9.75f);
        internal object CurrentRow;

        [Browsable(false)] public BandCollection Bands => new BandCollection(Controls);
        [Browsable(false)] public object DataSource { get; set; }
        public string DataMember { get; set; } = string.Empty;

        /// <summary>The value of a column of the row being printed (inside BeforePrint handlers).</summary>
        public object GetCurrentColumnValue(string columnName) => ReportData.GetValue(CurrentRow, columnName);
    }

    public class DetailReportBand : XtraReportBase { }
}
