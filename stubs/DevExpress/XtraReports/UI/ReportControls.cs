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
    public class XRShape : XRControl { }
    public class XRBarCode : XRControl { }
    public class XRZipCode : XRControl { }
    public class XRPivotGrid : XRControl { }
    public class XRPageInfo : XRLabel { }
    public class XRPageBreak : XRControl { }
    public class XRSparkline : XRControl { }
    public class XRGauge : XRControl { }
    public class XRTableOfContents : XRControl { }
    public class WinControlContainer : XRControl { }

    /// <summary>A control drawn across bands, from a start band to an end band.</summary>
    public class XRCrossBandControl : XRControl
    {
        /// <summary>The parts printed in the band: the stand-in draws the whole control as one part.</summary>
        public IEnumerable<XRControl> GetPrintableControlsForce(Band band) => new XRControl[] { this };
    }
    public class XRCrossBandLine : XRCrossBandControl
    {
        public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
    }
    public class XRCrossBandBox : XRCrossBandControl
    {
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public DevExpress.XtraPrinting.BorderSide Borders { get; set; }
    }

    /// <summary>A band printed right after its parent band.</summary>
    public class SubBand : Band { public override BandKind BandKind => BandKind.SubBand; }

    /// <summary>A named set of appearance settings that controls can use.</summary>
    public class XRControlStyle : Component
    {
        public string Name { get; set; }
    }

    /// <summary>A rule that changes controls' appearance when its condition holds.</summary>
    public class FormattingRule : Component
    {
        public string Name { get; set; }
    }
}
