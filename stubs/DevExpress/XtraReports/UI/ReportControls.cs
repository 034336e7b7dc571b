// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only. The report controls, bands and report components the designer's pieces name; the
// stand-in's preview draws none of them beyond what XRControl draws.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraReports.UI
{
    public class XRCheckBox : XRControl { }
    /// <summary>A label drawn one character per cell; the stand-in keeps the cell settings as set.</summary>
    public class XRCharacterComb : XRLabel
    {
        public float CellWidth { get; set; }
        public float CellHeight { get; set; }
        public float CellHorizontalSpacing { get; set; }
        public float CellVerticalSpacing { get; set; }
        public DevExpress.XtraPrinting.SizeMode CellSizeMode { get; set; }
    }
    public class XRShape : XRControl
    {
        /// <summary>Whether the shape fills the control's whole area.</summary>
        public bool Stretch { get; set; }
        [Browsable(false)] public DevExpress.XtraPrinting.Shape.Native.RotatedShape Shape { get; set; }
    }
    public class XRBarCode : XRControl
    {
        public bool AutoModule { get; set; }
        public bool ShowText { get; set; } = true;
        public DevExpress.XtraPrinting.BarCode.Native.BarCodeGeneratorBase Symbology { get; set; } = DevExpress.XtraPrinting.BarCode.Native.BarCodeGeneratorFactory.Create(default(DevExpress.XtraPrinting.BarCode.Native.BarCodeSymbology));
    }
    public class XRZipCode : XRControl { }
    public class XRPivotGrid : XRControl
    {
        public XRPivotGrid() { Data = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridData(this); }
        [Browsable(false)] public DevExpress.XtraReports.UI.PivotGrid.XRPivotGridData Data { get; }
        [Browsable(false)] public List<DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField> Fields { get; } = new List<DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField>();
        public DevExpress.XtraReports.UI.PivotGrid.XRPivotGridOptionsView OptionsView { get; } = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridOptionsView();
        public DevExpress.XtraReports.UI.PivotGrid.XRPivotGridOptionsPrint OptionsPrint { get; } = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridOptionsPrint();
        public string OLAPConnectionString { get; set; }
    }
    public class XRPageInfo : XRLabel { }
    public class XRPageBreak : XRControl { }
    public class XRSparkline : XRControl
    {
        public DevExpress.Sparkline.SparklineViewBase View { get; set; } = DevExpress.Sparkline.SparklineViewBase.CreateView(default(DevExpress.Sparkline.SparklineViewType));
    }
    public class XRGauge : XRControl
    {
        public DevExpress.XtraGauges.Core.Customization.DashboardGaugeTheme ViewTheme { get; set; }
        public DevExpress.XtraGauges.Core.Customization.DashboardGaugeType ViewType { get; set; }
        public DevExpress.XtraGauges.Core.Customization.DashboardGaugeStyle ViewStyle { get; set; }
    }
    public class XRTableOfContents : XRControl { }
    public class WinControlContainer : XRControl { public System.Windows.Forms.Control WinControl { get; set; } }

    /// <summary>A control drawn across bands, from a start band to an end band.</summary>
    public class XRCrossBandControl : XRControl
    {
        /// <summary>The parts printed in the band: the stand-in draws the whole control as one part.</summary>
        public IEnumerable<XRControl> GetPrintableControlsForce(Band band) => new XRControl[] { this };
        public Band StartBand { get; set; }
        public Band EndBand { get; set; }
        /// <summary>Where the control starts and ends, in its start and end band's coordinates.</summary>
        public System.Drawing.PointF StartPointF { get; set; }
        public System.Drawing.PointF EndPointF { get; set; }
    }
    public class XRCrossBandLine : XRCrossBandControl
    {
        public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
    }
    public class XRCrossBandBox : XRCrossBandControl { }

    /// <summary>A band printed right after its parent band.</summary>
    public class SubBand : Band { public override BandKind BandKind => BandKind.SubBand; }

    /// <summary>A named set of appearance settings that controls can use.</summary>
    /// <summary>The styles a report keeps.</summary>
    public class XRControlStyleSheet : System.Collections.ObjectModel.Collection<XRControlStyle> { }

    public partial class XRControlStyle : Component
    {
        string name;
        /// <summary>The style's name (its name in the designer's container when none is set).</summary>
        public string Name { get => name ?? Site?.Name; set => name = value; }
    }

    /// <summary>The report's styles by name.</summary>
    public interface IXRControlStyleContainer
    {
        string[] GetNames();
        XRControlStyle this[string name] { get; }
    }

    public class XRControlStyleContainer : IXRControlStyleContainer
    {
        private readonly System.Collections.Generic.List<XRControlStyle> _styles = new System.Collections.Generic.List<XRControlStyle>();
        public void Add(XRControlStyle style) => _styles.Add(style);
        public string[] GetNames() => _styles.ConvertAll(s => s.Name).ToArray();
        public XRControlStyle this[string name] => _styles.Find(s => s.Name == name);
    }

    /// <summary>A rule that changes controls' appearance when its condition holds.</summary>
    public class FormattingRule : Component, DevExpress.Data.IDataContainerBase2, DevExpress.XtraReports.Native.IDisplayNamePropertyContainer
    {
        public string Name { get; set; }
        /// <summary>The boolean expression that says which rows the rule formats.</summary>
        public string Condition { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        [Browsable(false)] public FormattingRuleSheet Owner { get; internal set; }
        public object GetEffectiveDataSource() => DataSource ?? (Owner?.Report == null ? null : DevExpress.XtraReports.Native.ReportHelper.GetEffectiveDataSource(Owner.Report));
        public string GetEffectiveDataMember() => DataSource != null || Owner?.Report == null ? DataMember : Owner.Report.DataMember;

        // The stand-in shows data members under their real names.
        string DevExpress.XtraReports.Native.IDisplayNamePropertyContainer.GetDisplayName(string dataMember) => dataMember;
        string DevExpress.XtraReports.Native.IDisplayNamePropertyContainer.GetDisplayPropertyValue(string expression) => expression;
        string DevExpress.XtraReports.Native.IDisplayNamePropertyContainer.GetRealPropertyValue(string expression) => expression;
    }
}
