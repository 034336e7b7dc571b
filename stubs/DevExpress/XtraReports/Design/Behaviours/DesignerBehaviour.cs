// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The base of a control designer's behaviour: its services, the control, and the hooks for drawing and default bounds.
using System;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Behaviours
{
    public class DesignerBehaviour
    {
        public DesignerBehaviour(IServiceProvider servProvider) { ServiceProvider = servProvider; }

        public IServiceProvider ServiceProvider { get; }
        /// <summary>The control the behaviour belongs to.</summary>
        public XRControl XRControl { get; set; }
        protected XtraReport RootReport => (ServiceProvider?.GetService(typeof(IDesignerHost)) as IDesignerHost)?.RootComponent as XtraReport;
        protected ZoomService ZoomService => ZoomService.GetInstance(ServiceProvider);
        protected IBandViewInfoService BandViewSvc => ServiceProvider?.GetService(typeof(IBandViewInfoService)) as IBandViewInfoService;
        /// <summary>Whether new bounds are rounded to the report's snap grid.</summary>
        protected bool ShouldSnapBounds => RootReport != null && (RootReport.SnappingMode & SnappingMode.SnapToGrid) != 0;

        /// <summary>Draws over the control after it is painted; the base draws nothing.</summary>
        public virtual void AdornControl(ControlDrawEventArgs e) { }
        /// <summary>Gives a newly added control its first bounds; the base keeps them.</summary>
        public virtual void SetDefaultComponentBounds() { }
    }
}
