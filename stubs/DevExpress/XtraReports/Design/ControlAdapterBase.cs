// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// ControlAdapterBase: a report control together with the designer services that work on it.
using System;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    public abstract class ControlAdapterBase
    {
        protected ControlAdapterBase(XRControl xrControl, IServiceProvider servProvider)
        {
            XRControl = xrControl;
            ServiceProvider = servProvider;
        }

        protected XRControl XRControl { get; }
        protected IServiceProvider ServiceProvider { get; }
        protected IDesignerHost DesignerHost => ServiceProvider?.GetService(typeof(IDesignerHost)) as IDesignerHost;
        protected XRControlDesignerBase Designer => DesignerHost?.GetDesigner(XRControl) as XRControlDesignerBase;
        protected IBandViewInfoService BandViewSvc => ServiceProvider?.GetService(typeof(IBandViewInfoService)) as IBandViewInfoService;
        protected object GetService(Type serviceType) => ServiceProvider?.GetService(serviceType);
    }
}
