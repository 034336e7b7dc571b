/*
 * Commits a dragged left margin. Init puts the horizontal ruler into left-margin mode. Change
 * reads the margin back from the ruler rather than from the split event, then clears the ruler
 * state.
 */
using System;
using System.Linq;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Ruler;

namespace DevExpress.XtraReports.Design.Splitting {
    class LeftMarginLogic : MarginLogic {
		public LeftMarginLogic(ReportFrame reportFrame, ZoomService zoomService)
            : base(reportFrame, zoomService) {
        }

        public override void Init() {
            HRuler.State = RulerState.LeftMarginChanged;
        }

        public override void Change(SplitEventArgs e) {
            SetReportLeftMargin(HRuler.LeftMargin);
            HRuler.State = RulerState.None;
        }

        void SetReportLeftMargin(int leftMargin) {
            // A copy is edited and assigned whole, so the change goes through the Margins setter;
            // negative values clamp to 0.
            var margins = (Margins)Report.Margins.Clone();
            margins.Left = Math.Max(0, ZoomService.FromScaledPixels(leftMargin, Report.Dpi));
            SetReportMargins(margins);
        }
    }
}
