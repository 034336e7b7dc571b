/*
 * Part of the DevExpress stand-in (written from this repo's callers only): XtraReport holds bands
 * and controls bound to a DataSource / DataMember. Its preview shows the laid-out pages and the
 * bound data; SaveLayout / LoadLayout (and the ...Xml forms) write and read the layout in the
 * stand-in's own XML format; the exports write the report's text (and, for HTML/CSV, its data).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport : XtraReportBase
    {
        private PaperKind _paperKind = PaperKind.Letter;

        public XtraReport()
        {
            SizeF = new SizeF(650, 0);
        }

        /// <summary>The designer's snap grid (report units); the stand-in keeps what is set.</summary>
        public SizeF GridSizeF { get; set; }
        public SnappingMode SnappingMode { get; set; }
        /// <summary>Whether the report is being loaded from its layout (the stand-in loads layouts at once).</summary>
        [Browsable(false)] public bool ReportIsLoading => false;
        /// <summary>The report's scripts; the stand-in runs no scripts.</summary>
        public string ScriptsSource { get; set; }
        public System.CodeDom.Compiler.CompilerErrorCollection ValidateScripts(string[] references) => new System.CodeDom.Compiler.CompilerErrorCollection();
        public float SnapGridSize { get; set; }
        /// <summary>The stand-in lays reports out left to right only.</summary>
        [Browsable(false)] public bool RightToLeftLayoutActual => false;

        /// <summary>A new, empty report (what the designer opens when no report type is given).</summary>
        public static XtraReport GetDefaultReport() => new XtraReport();
        [Browsable(false)] public IXRControlStyleContainer StyleContainer { get; } = new XRControlStyleContainer();
        /// <summary>The type a designer loads the report as; the stand-in keeps no designer root types, so the report's own.</summary>
        public static Type FindBaseRootType(XtraReport report, bool useDesignerRootType) => report.GetType();

        [Browsable(false)] public ParameterCollection Parameters { get; } = new ParameterCollection();
        [Browsable(false)] public CalculatedFieldCollection CalculatedFields { get; } = new CalculatedFieldCollection();
        /// <summary>The designer's settings kept with the report (warnings shown while designing).</summary>
        [Browsable(false)] public DesignerOptions DesignerOptions { get; } = new DesignerOptions();
        public string DisplayName { get; set; }
        public bool RequestParameters { get; set; }
        public bool Landscape { get; set; }
        /// <summary>The data adapter the report fills its data set with (reports converted from other formats).</summary>
        [Browsable(false)] public object DataAdapter { get; set; }
        public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();

        /// <summary>Takes over the other report's layout (through the stand-in's layout format).</summary>
        public void CopyFrom(XtraReport source, bool forceDataSource)
        {
            using (var stream = new MemoryStream())
            {
                source.SaveLayout(stream);
                stream.Position = 0;
                LoadLayout(stream);
            }
            if (forceDataSource) { DataSource = source.DataSource; DataMember = source.DataMember; }
        }

        /// <summary>Letter, Legal, A4 and A5 set the page size (in hundredths of an inch).</summary>
        public PaperKind PaperKind
        {
            get => _paperKind;
            set
            {
                _paperKind = value;
                // Only the four kinds below change the page size. Any other kind is stored in
                // _paperKind but leaves PageWidth and PageHeight as they were. DevExpress, unlike
                // this stub, sets the matching size for each standard paper kind.
                switch (value)
                {
                    case PaperKind.Letter: PageWidth = 850; PageHeight = 1100; break;
                    case PaperKind.Legal: PageWidth = 850; PageHeight = 1400; break;
                    case PaperKind.A4: PageWidth = 827; PageHeight = 1169; break;
                    case PaperKind.A5: PageWidth = 583; PageHeight = 827; break;
                }
            }
        }

        public int PageWidth { get; set; } = 850;
        public int PageHeight { get; set; } = 1100;
        [Browsable(false)] public Size PageSize { get => new Size(PageWidth, PageHeight); set { PageWidth = value.Width; PageHeight = value.Height; } }
        /// <summary>The page width (the report's width on paper).</summary>
        [Browsable(false)] public int Width => PageWidth;
        /// <summary>The stand-in's reports measure in hundredths of an inch.</summary>
        public ReportUnit ReportUnit => ReportUnit.HundredthsOfAnInch;
        /// <summary>Designer settings: whether the watermark and the snap grid are drawn, and the page colour.</summary>
        public bool DrawWatermark { get; set; }
        public bool DrawGrid { get; set; }
        public Color PageColor { get; set; } = Color.White;
        [Browsable(false)] public XRWatermark Watermark { get; } = new XRWatermark();
        /// <summary>Gives the page settings the report's orientation and margins.</summary>
        public void ApplyPageSettings(PageSettings settings)
        {
            settings.Landscape = Landscape;
            settings.Margins = new Margins(Margins.Left, Margins.Right, Margins.Top, Margins.Bottom);
        }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);

        internal RenderedReport Render() => ReportRenderer.Render(this);

        /// <summary>Lays the report out for its current data (the preview and exports do it themselves).</summary>
        public void CreateDocument() => Render();

        public void ShowPreview() => new ReportPrintTool(this).ShowPreview();
        public void ShowPreviewDialog() => new ReportPrintTool(this).ShowPreviewDialog();
        public void Print() => new ReportPrintTool(this).Print();

        // ---- layout ----
        public void SaveLayout(string fileName) { using (var s = File.Create(fileName)) SaveLayout(s); }
        public void SaveLayout(Stream stream) => ReportLayoutXml.Save(this, stream);
        public void SaveLayoutToXml(string fileName) => SaveLayout(fileName);
        public void SaveLayoutToXml(Stream stream) => SaveLayout(stream);
        public void LoadLayout(string fileName) { using (var s = File.OpenRead(fileName)) LoadLayout(s); }
        public void LoadLayout(Stream stream) => ReportLayoutXml.Load(this, stream, true);
        public void LoadLayoutFromXml(string fileName) => LoadLayout(fileName);
        public void LoadLayoutFromXml(Stream stream) => LoadLayout(stream);

        /// <summary>strict = false: a layout the stand-in cannot read (another format) leaves the report as it is.</summary>
        public void LoadLayoutFromXml(Stream stream, bool strict) => ReportLayoutXml.Load(this, stream, strict);

        public static XtraReport FromFile(string fileName)
        {
            var report = new XtraReport();
            report.LoadLayout(fileName);
            return report;
        }

        // ---- exports ----
        public void ExportToPdf(string fileName) { using (var s = File.Create(fileName)) ExportToPdf(s); }
        public void ExportToPdf(Stream stream) => DocumentExport.Pdf(Render(), stream);
        public void ExportToHtml(string fileName) { using (var s = File.Create(fileName)) ExportToHtml(s); }
        public void ExportToHtml(Stream stream) => DocumentExport.Html(Render(), DisplayName ?? Name, stream);
        public void ExportToText(string fileName) { using (var s = File.Create(fileName)) ExportToText(s); }
        public void ExportToText(Stream stream) => DocumentExport.Text(Render(), stream);
        public void ExportToCsv(string fileName) { using (var s = File.Create(fileName)) ExportToCsv(s); }
        public void ExportToCsv(Stream stream) => DocumentExport.Csv(Render(), stream);
    }

    /// <summary>The stand-in's layout format: one Control element per band/control with its settings as attributes.</summary>
    internal static class ReportLayoutXml
    {
        private const string Root = "ReportLayout";
        private static readonly Dictionary<Type, XRControl> Defaults = new Dictionary<Type, XRControl>();

        private static IEnumerable<PropertyDescriptor> Properties(Type type) =>
            TypeDescriptor.GetProperties(type).Cast<PropertyDescriptor>().Where(p =>
                !p.IsReadOnly && p.IsBrowsable && p.ComponentType.Namespace != null &&
                p.ComponentType.Namespace.StartsWith("DevExpress.XtraReports") &&
                (p.PropertyType.IsPrimitive || p.PropertyType.IsEnum || p.PropertyType == typeof(string) || p.PropertyType == typeof(decimal) ||
                 p.PropertyType == typeof(Color) || p.PropertyType == typeof(Font) || p.PropertyType == typeof(PointF) ||
                 p.PropertyType == typeof(SizeF) || p.PropertyType == typeof(Margins)));

        private static string ToText(object value)
        {
            switch (value)
            {
                case null: return null;
                case PointF p: return p.X.ToString(CultureInfo.InvariantCulture) + ";" + p.Y.ToString(CultureInfo.InvariantCulture);
                case SizeF s: return s.Width.ToString(CultureInfo.InvariantCulture) + ";" + s.Height.ToString(CultureInfo.InvariantCulture);
                default: return TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
            }
        }

        private static object FromText(Type type, string text)
        {
            if (type == typeof(PointF) || type == typeof(SizeF))
            {
                var parts = text.Split(';').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
                return type == typeof(PointF) ? (object)new PointF(parts[0], parts[1]) : new SizeF(parts[0], parts[1]);
            }
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }

        private static XRControl DefaultOf(Type type)
        {
            if (typeof(XtraReport).IsAssignableFrom(type)) type = typeof(XtraReport);
            if (!Defaults.TryGetValue(type, out var d)) Defaults[type] = d = (XRControl)Activator.CreateInstance(type);
            return d;
        }

        public static void Save(XtraReport report, Stream stream)
        {
            var doc = new XDocument(new XElement(Root, new XAttribute("Format", "1"), Element(report)));
            using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true, CloseOutput = false, Encoding = new System.Text.UTF8Encoding(false) }))
                doc.Save(writer);
        }

        private static XElement Element(XRControl c)
        {
            var type = c is XtraReport ? typeof(XtraReport) : c.GetType();
            var e = new XElement("Control", new XAttribute("Type", type.Name));
            var defaults = DefaultOf(type);
            foreach (var p in Properties(type))
            {
                var text = ToText(p.GetValue(c));
                if (text != null && text != ToText(p.GetValue(defaults))) e.Add(new XAttribute(p.Name, text));
            }
            foreach (var b in c.DataBindings)
                e.Add(new XElement("Binding", new XAttribute("Property", b.PropertyName ?? ""), new XAttribute("Member", b.DataMember ?? ""),
                    b.FormatString == null ? null : new XAttribute("Format", b.FormatString)));
            foreach (var b in c.ExpressionBindings)
                e.Add(new XElement("Expression", new XAttribute("Event", b.EventName ?? ""), new XAttribute("Property", b.PropertyName ?? ""),
                    new XAttribute("Expression", b.Expression ?? "")));
            if (c is XtraReport r)
                foreach (var p in r.Parameters)
                    e.Add(new XElement("Parameter", new XAttribute("Name", p.Name ?? ""), new XAttribute("Type", p.Type?.FullName ?? "System.String"),
                        p.Value == null ? null : new XAttribute("Value", ToText(p.Value)), new XAttribute("Visible", p.Visible),
                        p.Description == null ? null : new XAttribute("Description", p.Description)));
            foreach (var child in c.Controls) e.Add(Element(child));
            return e;
        }

        public static void Load(XtraReport report, Stream stream, bool strict)
        {
            XElement root;
            try
            {
                root = XDocument.Load(stream).Root;
                if (root?.Name != Root || root.Element("Control") == null) throw new InvalidDataException("The layout is not in the format this report reads.");
            }
            catch (Exception ex) when (!strict && (ex is XmlException || ex is InvalidDataException))
            {
                System.Diagnostics.Trace.WriteLine("Report layout ignored: " + ex.Message);
                return;
            }
            report.Parameters.Clear();
            Apply(report, root.Element("Control"));
        }

        private static void Apply(XRControl c, XElement e)
        {
            var props = Properties(c is XtraReport ? typeof(XtraReport) : c.GetType()).ToDictionary(p => p.Name);
            foreach (var a in e.Attributes())
                if (props.TryGetValue(a.Name.LocalName, out var p))
                {
                    try { p.SetValue(c, FromText(p.PropertyType, a.Value)); }
                    catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex is ArgumentException) { }
                }
            c.DataBindings.Clear();
            foreach (var b in e.Elements("Binding"))
                c.DataBindings.Add((string)b.Attribute("Property"), null, (string)b.Attribute("Member"), (string)b.Attribute("Format"));
            c.ExpressionBindings.Clear();
            foreach (var b in e.Elements("Expression"))
                c.ExpressionBindings.Add(new ExpressionBinding((string)b.Attribute("Event"), (string)b.Attribute("Property"), (string)b.Attribute("Expression")));
            if (c is XtraReport r)
                foreach (var pe in e.Elements("Parameter"))
                {
                    var type = Type.GetType((string)pe.Attribute("Type") ?? "System.String") ?? typeof(string);
                    var value = (string)pe.Attribute("Value");
                    r.Parameters.Add(new Parameter
                    {
                        Name = (string)pe.Attribute("Name"),
                        Type = type,
                        Value = value == null ? null : FromText(type, value),
                        Visible = (bool?)pe.Attribute("Visible") ?? true,
                        Description = (string)pe.Attribute("Description")
                    });
                }
            c.Controls.Clear();
            foreach (var ce in e.Elements("Control"))
            {
                var type = typeof(XRControl).Assembly.GetType("DevExpress.XtraReports.UI." + (string)ce.Attribute("Type"));
                if (type == null || !typeof(XRControl).IsAssignableFrom(type) || typeof(XtraReport).IsAssignableFrom(type)) type = typeof(XRLabel);
                var child = (XRControl)Activator.CreateInstance(type);
                c.Controls.Add(child);
                Apply(child, ce);
            }
        }
    }
}
