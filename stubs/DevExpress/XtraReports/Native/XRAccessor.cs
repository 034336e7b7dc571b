// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Reads and changes a component's property through its descriptor, so a designer host hears of the change.
using System.ComponentModel;

namespace DevExpress.XtraReports.Native
{
    public static class XRAccessor
    {
        public static PropertyDescriptor GetPropertyDescriptor(object component, string propertyName) =>
            TypeDescriptor.GetProperties(component)[propertyName];

        public static void ChangeProperty(object component, string propertyName, object value) =>
            GetPropertyDescriptor(component, propertyName)?.SetValue(component, value);
    }
}
