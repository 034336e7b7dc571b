/*
 * Shared margin-drag behavior. Process moves the selected margin marker on the horizontal ruler to
 * the split X, measured against the band area in screen coordinates. Cancel refreshes the ruler
 * and clears its margin state; subclasses supply Change and usually Init.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using DevExpress.XtraReports.Design.Ruler;

namespace DevExpress.XtraReports.Design.Splitting {
    abstract class MarginLogic : LogicBase {
        public MarginLogic(ReportFrame reportFrame, ZoomService zoomService)
            : base(reportFrame, zoomService) {
        }

        public override void Process(SplitEventArgs e) {
            HRuler.ResizeSelectedMargin(e.RoundedSplitX, FramePanel.RectangleToScreen(FramePanel.BandBounds));
            HRuler.Invalidate();
        }

        protected void SetReportMargins(Margins margins) {
            // Margins is assigned through its PropertyDescriptor rather than directly, and the
            // assignment is skipped when no such descriptor is found.
            PropertyDescriptor marginsProperty = TypeDescriptor.GetProperties(Report)["Margins"];
            if(marginsProperty != null)
                marginsProperty.SetValue(Report, margins);
        }

        public override void Cancel() {
            ReportFrame.UpdateHRuler();
            HRuler.State = RulerState.None;
        }
    }
}
