/*
 * Picks the control that a new control of a given type should be added to. When
 * CapturePaintService reports non-empty drag bounds, the control under the drag start point is the
 * candidate; otherwise the primary selection is. A miss at that point also falls back to the
 * selection. The candidate is then checked upward through its Parent chain, with a band of its
 * report as the last resort.
 */
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
    public static class ParentSearchHelper {
        public static XRControl FindParent(XtraReport rootReport, Type controlType, IServiceProvider provider) {
            return !CapturePaintService.GetDragBounds(provider).IsEmpty ? 
                GetParentByMousePosition(rootReport, controlType, provider)
                : GetParentByPrimarySelection(rootReport, controlType, provider);
        }

        static XRControl GetParentByMousePosition(XtraReport rootReport, Type controlType, IServiceProvider provider) {
            CapturePaintService capturePaintService = (CapturePaintService)provider.GetService(typeof(CapturePaintService));
            IBandViewInfoService bandViewInfoService = (IBandViewInfoService)provider.GetService(typeof(IBandViewInfoService));
            XRControl mousePositionParent = bandViewInfoService.GetControlByScreenPoint(capturePaintService.StartPos);

            return mousePositionParent != null ?
                ValidateControlParent(rootReport, controlType, mousePositionParent, provider)
                : GetParentByPrimarySelection(rootReport, controlType, provider);
        }

        public static XRControl GetParentByPrimarySelection(XtraReport rootReport, Type controlType, IServiceProvider provider) {
            ISelectionService selectionService = provider.GetService(
                typeof(ISelectionService)) as ISelectionService;

            // A primary selection that is not an XRControl becomes null, which sends validation
            // straight to rootReport's bands.
            return ValidateControlParent(rootReport, controlType, selectionService.PrimarySelection as XRControl, provider);
        }

        static XRControl ValidateControlParent(XtraReport rootReport, Type controlType, XRControl controlParent, IServiceProvider provider) {
            // Chooses the report whose bands serve as the fallback: the candidate itself when it
            // is an XtraReportBase, otherwise the candidate's Report, and rootReport when there is
            // no candidate.
            XtraReportBase currentRoot = controlParent == null
                ? rootReport
                : ((controlParent as XtraReportBase) != null
                    ? (XtraReportBase)controlParent
                    : controlParent.Report);
            for(; controlParent != null; controlParent = controlParent.Parent) {
                IDesignerHost host = (IDesignerHost)provider.GetService(typeof(IDesignerHost));
                XRControlDesignerBase designer = host.
                    GetDesigner(controlParent) as XRControlDesignerBase;
                // The control's designer decides when it is an XRControlDesignerBase; otherwise
                // the control itself is asked. The first ancestor that accepts the type wins.
                if(designer == null ?
                    controlParent.CanAddControl(controlType, null)
                    : designer.CanAddControl(controlType)) {
                    return controlParent;
                }
            }
            // The Detail band is preferred; without one, the first band is used, which requires
            // currentRoot to have at least one band.
            Band detail = currentRoot.Bands[BandKind.Detail];
            return detail == null ? currentRoot.Bands[0] : detail;
        }
    }
}
