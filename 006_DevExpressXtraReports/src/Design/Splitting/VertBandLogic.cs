/*
 * Resizes the width of one vertical band from a horizontal drag. Process only moves the marker on
 * the horizontal ruler. Change sets the band's WidthF in report units, then repaints the scroll
 * panel and refreshes the ruler; Cancel only refreshes the ruler.
 */
using System;
using System.Linq;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design.Splitting {
    class VertBandLogic : LogicBase {
        BandViewInfo viewInfo;
        public VertBandLogic(ReportFrame reportFrame, ZoomService zoomService, BandViewInfo viewInfo)
            : base(reportFrame, zoomService) {
            if (viewInfo == null)
                throw new ArgumentNullException();
            this.viewInfo = viewInfo;
        }

        public override void Process(SplitEventArgs e) {
            HRuler.ResizeSelectedMargin(e.RoundedSplitX, FramePanel.RectangleToScreen(FramePanel.BandBounds));
            HRuler.Invalidate();
        }

        public override void Change(SplitEventArgs e) {
            ChangeBandWidth(e.SplitX);
            ReportFrame.ScrollPanel.Invalidate();
            ReportFrame.UpdateHRuler();
        }

        void ChangeBandWidth(float splitX) {
            var width = CalcBandWidth(splitX);
            Native.XRAccessor.ChangeProperty(viewInfo.Band, "WidthF", width);
        }

        float CalcBandWidth(float splitX) {
            var bandBounds = FramePanel.ClientToScreen(viewInfo.BandBoundsF);
            // In right-to-left layout the band grows leftward from its right edge, so the width is
            // the right edge minus the split; with the right edge at 900 and the split at 600 it
            // is 300. Otherwise it is the split minus the left edge, and both are clamped at 0.
            var width = viewInfo.RightToLeftLayout ? Math.Max(0, bandBounds.Right - splitX) : Math.Max(0, splitX - bandBounds.Left);
            return ZoomService.FromScaledPixels(width, viewInfo.Band.Dpi);
        }

        public override void Cancel() {
            ReportFrame.UpdateHRuler();
        }
    }
}
