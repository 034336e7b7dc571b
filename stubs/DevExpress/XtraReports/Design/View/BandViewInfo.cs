// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.View
{
    /// <summary>Where a band lies on the design surface and the parts of it the mouse can hit.</summary>
    public class BandViewInfo
    {
        public Band Band { get; set; }
        public bool Expanded { get; set; } = true;
        /// <summary>Whether the band is laid out right to left; the stand-in lays out left to right only.</summary>
        public bool RightToLeftLayout => false;
        public RectangleF BandBoundsF { get; set; }
        public RectangleF Bounds { get; set; }
        public RectangleF TextBounds { get; set; }
        public RectangleF ButtonBounds { get; set; }
        public RectangleF BottomSideHitTestBounds { get; set; }
        public RectangleF LeftSideHitTestBounds { get; set; }
        public RectangleF RightSideHitTestBounds { get; set; }
        public virtual IEnumerable<RectangleF> HitTestBounds => new[] { BandBoundsF };
    }

    public class BandCaptionViewInfo { }
}

namespace DevExpress.XtraReports.Design.View
{
    /// <summary>The controls a band shows on the design surface.</summary>
    public class BandControlsProvider
    {
        public BandControlsProvider(Band band) { Band = band; }
        protected Band Band { get; }
        /// <summary>Whether a subreport's own report was changed and must be saved; the base knows of none.</summary>
        protected virtual bool IsSubreportChanged(XRSubreport subreport) => false;
    }
}
