// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// MouseTargetService: finds a control's mouse target through the designer's IMouseTargetService.
using System;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.MouseTargets
{
    public static class MouseTargetService
    {
        public static IMouseTarget GetMouseTarget(IServiceProvider provider, XRControl control) =>
            control == null ? null : (provider?.GetService(typeof(IMouseTargetService)) as IMouseTargetService)?.GetMouseTarget(control);
    }
}
