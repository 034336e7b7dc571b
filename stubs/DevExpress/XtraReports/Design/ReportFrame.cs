// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// ReportFrame: the designer's view of a report - the panel the bands are drawn on, the scroll panel
// around it and the two rulers.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Ruler;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    public class ReportFrame : Control
    {
        public ReportFrame()
        {
            ScrollPanel.Controls.Add(FramePanel);
            Controls.AddRange(new Control[] { ScrollPanel, HRuler, VRuler });
        }

        public XtraReport Report { get; set; }
        public FramePanel FramePanel { get; } = new FramePanel();
        public Panel ScrollPanel { get; } = new Panel { AutoScroll = true };
        public HRuler HRuler { get; } = new HRuler();
        public VRuler VRuler { get; } = new VRuler();
        /// <summary>The view infos of the bands shown, top to bottom.</summary>
        public BandViewInfo[] BandViewInfos { get; set; } = new BandViewInfo[0];

        /// <summary>Redraws the horizontal ruler (for the band, or with the given margins).</summary>
        public void UpdateHRuler() => HRuler.Invalidate();
        public void UpdateHRuler(BandViewInfo viewInfo) => HRuler.Invalidate();
        public void UpdateHRuler(int leftMargin, int rightMargin)
        {
            HRuler.LeftMargin = leftMargin;
            HRuler.RightMargin = rightMargin;
            HRuler.Invalidate();
        }
        public void UpdateVRuler() => VRuler.Invalidate();
        public void UpdateRulers()
        {
            UpdateHRuler();
            UpdateVRuler();
        }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
    }

    /// <summary>The panel the report's bands are drawn on.</summary>
    public class FramePanel : Control
    {
        /// <summary>The area the bands take, in the panel's coordinates.</summary>
        public Rectangle BandBounds { get; set; }

        public RectangleF ClientToScreen(RectangleF rect)
        {
            Point origin = PointToScreen(Point.Empty);
            rect.Offset(origin.X, origin.Y);
            return rect;
        }

        public PointF ScreenToClient(Point screenPoint) => PointToClient(screenPoint);
        public void Invalidate(RectangleF rect) => Invalidate(Rectangle.Ceiling(rect));
    }
}
