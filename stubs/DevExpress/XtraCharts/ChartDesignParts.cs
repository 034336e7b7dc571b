// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// What the designer's chart commands change on a report's chart: annotations, palettes and appearances,
// the chart object behind the control, saving and loading its series, and the dialogs that edit them.
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;

namespace DevExpress.XtraCharts
{
    public class Annotation
    {
        public string Name { get; set; }
    }
    public class TextAnnotation : Annotation
    {
        public string Text { get; set; }
    }
    public class ImageAnnotation : Annotation
    {
        public System.Drawing.Image Image { get; set; }
    }

    public class AnnotationCollection : List<Annotation>
    {
        public TextAnnotation AddTextAnnotation() => AddNamed(new TextAnnotation());
        public ImageAnnotation AddImageAnnotation() => AddNamed(new ImageAnnotation());

        /// <summary>Adds the annotation under the first free name of its type followed by a number.</summary>
        T AddNamed<T>(T annotation) where T : Annotation
        {
            string baseName = typeof(T).Name;
            int i = 1;
            while (this.Any(a => a.Name == baseName + i)) i++;
            annotation.Name = baseName + i;
            Add(annotation);
            return annotation;
        }
    }

    public class PaletteEntry
    {
        public PaletteEntry(System.Drawing.Color color) { Color = color; }
        public System.Drawing.Color Color { get; }
    }

    public class Palette
    {
        private readonly List<PaletteEntry> _entries = new List<PaletteEntry>();
        public Palette(string name) { Name = name; }
        public string Name { get; }
        public string DisplayName => Name;
        public bool Predefined { get; set; }
        public int Count => _entries.Count;
        public PaletteEntry this[int index] => _entries[index];
        public void Add(System.Drawing.Color color) => _entries.Add(new PaletteEntry(color));
    }

    public class PaletteRepository : List<Palette>
    {
        /// <summary>The palette of that name; null when there is none.</summary>
        public Palette this[string name] => Find(p => p.Name == name);
        public string[] PaletteNames => ConvertAll(p => p.Name).ToArray();
    }

    public class ChartAppearance
    {
        public string Name { get; set; }
        public string PaletteName { get; set; }
    }

    public class AppearanceRepository : List<ChartAppearance>
    {
        /// <summary>The appearance of that name; null when there is none.</summary>
        public ChartAppearance this[string name] => Find(a => a.Name == name);
    }

    public class ChartAppearanceRepository : AppearanceRepository { }
}

namespace DevExpress.XtraCharts.Native
{
    /// <summary>The chart behind a report's chart control.</summary>
    public class Chart
    {
        public Chart(DevExpress.XtraReports.UI.XRChart owner) { Owner = owner; }
        internal DevExpress.XtraReports.UI.XRChart Owner { get; }

        /// <summary>The container the chart's control is sited in (null when it is not sited).</summary>
        public IContainer Container => Owner.Site?.Container;
        /// <summary>The palette the chart's PaletteName names (null when the repository has none of that name).</summary>
        public Palette Palette => Owner.PaletteRepository.FirstOrDefault(p => p.Name == Owner.PaletteName);

        /// <summary>Said before and after the chart's parts change; the stand-in's chart keeps no view to refresh.</summary>
        public void PerformChanging() { }
        public void PerformChanged() { }
    }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.XtraCharts;

    public partial class XRChart
    {
        Chart chart;
        [Browsable(false)] public Chart Chart => chart ?? (chart = new Chart(this));
        [Browsable(false)] public AnnotationCollection Annotations { get; } = new AnnotationCollection();
        [Browsable(false)] public AnnotationCollection AnnotationRepository => Annotations;
        [Browsable(false)] public PaletteRepository PaletteRepository { get; } = new PaletteRepository();
        [Browsable(false)] public ChartAppearanceRepository AppearanceRepository { get; } = new ChartAppearanceRepository();
        public string AppearanceName { get; set; }
        public string PaletteName { get; set; }
        public int PaletteBaseColorNumber { get; set; }

        /// <summary>Writes the chart's series (name, view type, points) as XML.</summary>
        public void SaveToStream(Stream stream)
        {
            var root = new XElement("Chart",
                Series.Select(s => new XElement("Series", new XAttribute("Name", s.Name ?? string.Empty), new XAttribute("ViewType", s.ViewType),
                    s.Points.Select(p => new XElement("Point", new XAttribute("Argument", System.Convert.ToString(p.Argument, CultureInfo.InvariantCulture) ?? string.Empty),
                        new XAttribute("Values", string.Join(";", p.Values.Select(v => v.ToString("R", CultureInfo.InvariantCulture)))))))));
            new XDocument(root).Save(stream);
        }

        /// <summary>Replaces the chart's series with those of XML written by SaveToStream.</summary>
        public void LoadFromStream(Stream stream)
        {
            var root = XDocument.Load(stream).Root;
            Series.Clear();
            foreach (var e in root.Elements("Series"))
            {
                var series = new Series((string)e.Attribute("Name"), (ViewType)System.Enum.Parse(typeof(ViewType), (string)e.Attribute("ViewType")));
                foreach (var p in e.Elements("Point"))
                {
                    string values = (string)p.Attribute("Values") ?? string.Empty;
                    series.Points.Add(new SeriesPoint((string)p.Attribute("Argument"),
                        values.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()));
                }
                Series.Add(series);
            }
        }
    }
}

namespace DevExpress.XtraCharts.Design
{
    /// <summary>A dialog listing the chart's parts of one kind; the selected one is the current one.</summary>
    public class ChartPartsForm : XtraForm
    {
        protected readonly ListBox List = new ListBox { Dock = DockStyle.Fill };

        protected ChartPartsForm(string title, IEnumerable<object> items)
        {
            Text = title;
            List.Items.AddRange(items.ToArray());
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(List);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }

    public class SeriesCollectionForm : ChartPartsForm
    {
        public SeriesCollectionForm(Chart chart) : base("Series", chart.Owner.Series.Select(s => (object)s.Name)) { }
    }

    public class AnnotationCollectionEditorForm : ChartPartsForm
    {
        public AnnotationCollectionEditorForm(AnnotationCollection annotations) : base("Annotations", annotations.Select(a => (object)a.Name)) { }
        /// <summary>Ties the dialog to the chart; the stand-in's list is filled already.</summary>
        public void Initialize(Chart chart) { }
    }

    public class PaletteEditorForm : ChartPartsForm
    {
        public PaletteEditorForm(IContainer container, PaletteRepository palettes) : base("Palettes", palettes.Select(p => (object)p.Name))
        {
            this.palettes = palettes;
        }
        readonly PaletteRepository palettes;

        /// <summary>The palette selected in the list.</summary>
        public Palette CurrentPalette
        {
            get => palettes.FirstOrDefault(p => p.Name == List.SelectedItem as string);
            set => List.SelectedItem = value?.Name;
        }
    }
}
