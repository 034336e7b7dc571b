/*
 * Handles dragging the page's right edge. Process stretches the horizontal ruler to the new width,
 * and Change converts that width to report units and assigns it to PageWidth.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design.Splitting {
    class PageWidthLogic : LogicBase {
        public PageWidthLogic(ReportFrame reportFrame, ZoomService zoomService)
            : base(reportFrame, zoomService) {
        }

        public override void Init() {
            HRuler.State = Ruler.RulerState.None;
        }

        public override void Process(SplitEventArgs e) {
            HRuler.SetClientLength(CalcPageWidth(e.RoundedSplitX));
            HRuler.Invalidate();
        }

        public override void Change(SplitEventArgs e) {
			var width = ZoomService.FromScaledPixels(CalcPageWidth(e.RoundedSplitX), Report.Dpi);
			// Non-critical exceptions from the assignment are swallowed, so the page width stays
			// as it was and the scroll panel is still repainted; critical ones are rethrown.
			try {
				Native.XRAccessor.ChangeProperty(Report, "PageWidth", width);
			} catch (Exception err) {
				if (ExceptionHelper.IsCriticalException(err))
					throw;
			}
            ReportFrame.ScrollPanel.Invalidate();
        }

        int CalcPageWidth(int splitX) {
            // The width is measured from the band area's left edge on screen and clamped at 0.
            // With that edge at X 120 and the split at 820, it is 700 scaled pixels.
            return Math.Max(0, splitX - FramePanel.RectangleToScreen(FramePanel.BandBounds).Left);
        }

        public override void Cancel() {
            ReportFrame.UpdateHRuler();
        }
    }
}
