/*
 * Mirrors the left-margin handler for the right margin. Init marks the ruler as changing the right
 * margin, and Change converts HRuler.RightMargin to report units, clamps it at 0 and assigns an
 * edited copy of the report's margins.
 */
using System;
using System.Linq;
using System.Drawing.Printing;
using DevExpress.XtraReports.Design.Ruler;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design.Splitting {
    class RightMarginLogic : MarginLogic {
        public RightMarginLogic(ReportFrame reportFrame, ZoomService zoomService)
            : base(reportFrame, zoomService) {
        }

        public override void Init() {
            HRuler.State = RulerState.RightMarginChanged;
        }

        public override void Change(SplitEventArgs e) {
            SetReportRightMargin(HRuler.RightMargin);
            HRuler.State = RulerState.None;
        }

        void SetReportRightMargin(int rightMargin) {
            var margins = (Margins)Report.Margins.Clone();
            margins.Right = Math.Max(0, ZoomService.FromScaledPixels(rightMargin, Report.Dpi));
            SetReportMargins(margins);
        }
    }
}
