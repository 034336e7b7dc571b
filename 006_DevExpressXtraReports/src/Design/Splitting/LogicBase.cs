/*
 * Base for the split-drag handlers. Each subclass previews a drag in Process, applies it to the
 * report in Change and restores the rulers in Cancel; Init is an optional hook that does nothing
 * here.
 */
using DevExpress.XtraReports.Design.Ruler;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Splitting {
    abstract class LogicBase {
        public abstract void Process(SplitEventArgs e);
        public abstract void Change(SplitEventArgs e);
        public abstract void Cancel();

        protected ReportFrame ReportFrame { get; private set; }
        /// <summary>
        /// These shortcuts read through ReportFrame on every access, so they always return the
        /// frame's current report, panel and rulers.
        /// </summary>
        protected XtraReport Report { get { return ReportFrame.Report; } }
        protected FramePanel FramePanel { get { return ReportFrame.FramePanel; } }
        protected HRuler HRuler { get { return ReportFrame.HRuler; } }
        protected VRuler VRuler { get { return ReportFrame.VRuler; } }
        protected ZoomService ZoomService { get; private set; }

        public LogicBase(ReportFrame reportFrame, ZoomService zoomService) {
            this.ReportFrame = reportFrame;
            this.ZoomService = zoomService;
        }

        public virtual void Init() {
        }
    }
}
