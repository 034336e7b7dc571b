// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Changes a component's property through its descriptor, so a designer host hears of the change.
using System.ComponentModel;

namespace DevExpress.XtraReports.Design.Native
{
    public static class XRAccessor
    {
        public static void ChangeProperty(object component, string propertyName, object value) =>
            TypeDescriptor.GetProperties(component)[propertyName]?.SetValue(component, value);
    }
}
