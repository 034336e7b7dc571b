/*
 * Drives resizing a single band's height by dragging its bottom edge. Process only previews the
 * new height as a vertical ruler section. Change writes HeightF into the band inside a designer
 * transaction. Cancel changes no band property and only calls ReportFrame.UpdateVRuler.
 */
using System;
using System.Linq;
using DevExpress.XtraReports.Design.View;
using System.Drawing;
using DevExpress.XtraReports.UI;
using System.ComponentModel.Design;
using DevExpress.Data.Utils;

namespace DevExpress.XtraReports.Design.Splitting {
    class BandLogic : LogicBase {
        BandViewInfo viewInfo;
        BandViewInfo[] ViewInfos { get { return ReportFrame.BandViewInfos; } }
        public BandLogic(ReportFrame reportFrame, ZoomService zoomService, BandViewInfo viewInfo)
            : base(reportFrame, zoomService) {
            if (viewInfo == null)
                throw new ArgumentNullException();
            this.viewInfo = viewInfo;
        }

        public override void Process(SplitEventArgs e) {
            int bandIndex = Array.IndexOf(ViewInfos, viewInfo);
            Rectangle bandBounds = VRuler.GetMarkingBounds(bandIndex);
            Point boundsScreen = VRuler.PointToScreen(bandBounds.Location);
            // The height is the split's screen Y minus the band's top on the ruler, clamped at
            // zero. With the top at 300 and the split at 350 the section becomes 50, and a split
            // at 280 gives 0.
            int height = Math.Max(0, e.RoundedSplitY - boundsScreen.Y);
            VRuler.SetSectionHeight(VRuler.Sections.GetBySectionIndex(bandIndex), height);
            VRuler.Invalidate();
        }

        public override void Change(SplitEventArgs e) {
            float newHeight = CalcBandHeight(viewInfo, e.SplitY);
            var host = viewInfo.Band.Site.GetService<IDesignerHost>();
            // If ChangeProperty throws, Commit is skipped and disposing the transaction cancels
            // it.
            using(DesignerTransaction transaction = host.CreateTransaction("Change height")) {
                Native.XRAccessor.ChangeProperty(viewInfo.Band, "HeightF", newHeight);
                transaction.Commit();
            }
        }

        float CalcBandHeight(BandViewInfo viewInfo, float splitY) {
            RectangleF viewInfoBoundsScreen = FramePanel.ClientToScreen(viewInfo.BandBoundsF);
            return Math.Max(ZoomService.FromScaledPixels(splitY - viewInfoBoundsScreen.Top, viewInfo.Band.Dpi), 0);
        }

        public override void Cancel() {
            ReportFrame.UpdateVRuler();
        }
    }
}
