/*
 * Resolves the mouse target for a report control or for a designer, and builds a selection item
 * for a control.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.MouseTargets {
    public interface IMouseTargetService {
        IMouseTarget GetMouseTarget(XRControl control);
        IMouseTarget GetMouseTarget(IDesigner designer);

        SelectionItemBase CreateSelectionItem(XRControl control);
    }
}
