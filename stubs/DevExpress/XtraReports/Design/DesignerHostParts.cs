// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Adding components to a designer host, the mouse position of a drag, and the start band of a selection.
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    public static class DesignerHostContainerExtensions
    {
        /// <summary>Adds the component to the host's container (under the name) unless it is sited already.</summary>
        public static void AddToContainer(this IDesignerHost host, IComponent component, string name) => AddToContainer(host, component, name, true);
        public static void AddToContainer(this IDesignerHost host, IComponent component, bool raiseChanged) => AddToContainer(host, component, null, raiseChanged);
        public static void AddToContainer(this IDesignerHost host, IComponent component, string name, bool raiseChanged)
        {
            if (component.Site != null) return;
            if (string.IsNullOrEmpty(name) || host.Container.Components[name] != null) host.Container.Add(component);
            else host.Container.Add(component, name);
        }
    }

    public static class DragEventArgsExtensions
    {
        /// <summary>The mouse position of the drag, in screen coordinates.</summary>
        public static PointF GetMousePosition(this DragEventArgs e) => new PointF(e.X, e.Y);
    }

    public static class SelectionServiceExtensions
    {
        /// <summary>The band of the first selected control of the report, or the report's first band.</summary>
        public static Band GetStartBand(this ISelectionService selection, XtraReport report)
        {
            var control = selection?.PrimarySelection as XRControl;
            return control?.Band ?? report?.Bands.FirstOrDefault();
        }
    }
}
