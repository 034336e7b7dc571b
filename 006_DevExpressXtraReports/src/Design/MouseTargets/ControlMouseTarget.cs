/*
 * Hit-tests an ordinary report control by its client bounds from the band view service, ignoring
 * the view info it is passed, and keeps all other mouse handling inherited from MouseTargetBase.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.MouseTargets {
    public class ControlMouseTarget : MouseTargetBase {
        public ControlMouseTarget(XRControl xrControl, IServiceProvider servProvider)
            : base(xrControl, servProvider) {
        }
        public override bool ContainsPoint(Point pt, BandViewInfo viewInfo) {
            return BandViewSvc.GetControlClientBounds(XRControl).Contains(pt);
        }
    }
}
