// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The base of the helpers that list a report's bindings (one row per control binding) for the binding mapper.
using System;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.BindingMapper
{
    public abstract class BindingMapperHelper
    {
        protected readonly XtraReport report;
        /// <summary>The services of the report's designer (its site), null outside a designer.</summary>
        protected readonly IServiceProvider serviceProvider;

        protected BindingMapperHelper(XtraReport report)
        {
            this.report = report;
            serviceProvider = report?.Site;
        }

        protected abstract BindingMapInfo[] GetBindingMapInfos(XRControl control, XRDataContextBase dataContext);
        protected string GetControlName(XRControl control) => control.Name;
        protected string GetPropertyName(XRControl control, string propertyName) => propertyName;
    }
}
