/*
 * Decides whether a designer host may clear its components, from the root component's type
 * attribute and whether the host offers an inheritance service.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    static class IDesignerHostExtensions {
        public static bool CanClearComponents(this IDesignerHost host) {
            var inheritanceService = host.GetService(typeof(IInheritanceService));
            // Clearing is blocked only when the root type lacks RootClassAttribute while an
            // IInheritanceService is registered.
            return !ReportIsInherited(host.RootComponent) || inheritanceService == null;
        }
        static bool ReportIsInherited(object component) {
            return System.Attribute.GetCustomAttribute(component.GetType(), typeof(RootClassAttribute)) == null;
        }
    }
}
