/*
 * Hit-tests a cross-band control whose printable parts are fetched per band, checking only the
 * parts that belong to the band under the pointer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.MouseTargets {
    class CrossBandBoxMouseTarget : ControlMouseTarget {
        DevExpress.XtraReports.UI.XRCrossBandControl XRControl { get { return (DevExpress.XtraReports.UI.XRCrossBandControl)base.XRControl; } }

        public CrossBandBoxMouseTarget(XRControl xrControl, IServiceProvider servProvider)
            : base(xrControl, servProvider) {
        }
        public override bool ContainsPoint(Point pt, BandViewInfo viewInfo) {
            if(viewInfo == null) return false;
            var controls = XRControl.GetPrintableControlsForce(viewInfo.Band);
            bool result = false;
            foreach(var control in controls) {
                // Each part's bounds are scaled to pixels for the control's Dpi and shifted by the
                // band's location, so they share the point's coordinate space. Any single match
                // makes the result true, and a null view info gives false.
                var bounds = control.GetBounds(viewInfo.Band, RightToLeftLayout);
                bounds = ZoomService.ToScaledPixels(bounds, control.Dpi);
                bounds.Offset(viewInfo.BandBoundsF.Location);
                result = result || bounds.Contains(pt);
            }
            return result;
        }
    }
}
