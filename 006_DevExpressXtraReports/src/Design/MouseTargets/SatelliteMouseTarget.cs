/*
 * Handles the mouse over a satellite band view info that refers to another band through its
 * Satellite property. A move picks a resize cursor from the four edges. A press then starts a
 * height change on the referred band, starts a width change, or selects the band. A plain left
 * press also begins a drag capture, whose rectangle is handed to the first band's mouse target for
 * selection. The class holds only the service provider and always reports itself as not disposed.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Utils;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.MouseTargets {
    class SatelliteMouseTarget : IMouseTarget {
        private IServiceProvider servProvider;

        bool IMouseTarget.IsDisposed { get { return false; } }

        public SatelliteMouseTarget(IServiceProvider servProvider) {
            this.servProvider = servProvider;
        }

        void IMouseTarget.CommitSelection(RectangleF bounds, IComponent defaultSelection) { }

        bool IMouseTarget.ContainsPoint(Point pt, BandViewInfo viewInfo) {
            if(viewInfo == null) return false;
            return viewInfo.HitTestBounds.Any(x => RectHelper.RectangleFContains(x, pt, 3));
        }

        void IMouseTarget.HandleDoubleClick(object sender, BandMouseEventArgs e) { }

        void IMouseTarget.HandleMouseDown(object sender, BandMouseEventArgs e) {
            var bandService = servProvider.GetService<IBandViewInfoService>();
            if(bandService == null) return;
            // The height change starts on the view info of the Satellite band, looked up again
            // through the service, so the resize applies to that band rather than to this view
            // info.
            if(XRControlDesignerBase.CursorEquals(Cursors.SizeNS)) {
                if(e.Button.IsLeft())
                    bandService.StartBandHeightChanging(bandService.GetViewInfoByBand(((SatelliteBandViewInfo)e.ViewInfo).Satellite));
            } else if(XRControlDesignerBase.CursorEquals(Cursors.SizeWE)) {
                if(e.Button.IsLeft())
                    bandService.StartWidthChanging(e.ViewInfo);
            } else if(XRControlDesignerBase.CursorEquals(Cursors.Default)) {
                // With a default cursor, any button replaces the selection with the band; only a
                // left press with no modifier keys starts the capture.
                var selService = servProvider.GetService<ISelectionService>();
                selService.SetSelectedComponents(new object[] { e.Band }, SelectionTypes.Replace);
                if(e.Button.IsLeft() && Control.ModifierKeys == Keys.None) {
                    var capture = servProvider.GetService<CapturePaintService>();
                    if(capture != null)
                        capture.Start(bandService.View, (bounds) => CommitSelection(e, bounds));
                }
            }
        }

        /// <summary>
        /// When the capture ends, the rectangle goes to the mouse target of the root report's first
        /// band, with the pressed band as the default selection; a missing band, root report or
        /// target turns this into a no-op.
        /// </summary>
        private void CommitSelection(BandMouseEventArgs e, RectangleF bounds) {
            var firstBand = e.Band?.RootReport?.Bands.ElementAtOrDefault(0);
            var target = MouseTargetService.GetMouseTarget(servProvider, firstBand);
            if(target != null)
                target.CommitSelection(bounds, e.Band);
        }

        void IMouseTarget.HandleMouseLeave(object sender, EventArgs e) { }

        void IMouseTarget.HandleMouseMove(object sender, BandMouseEventArgs e) {
            ((Control)sender).Cursor = GetCursor((SatelliteBandViewInfo)e.ViewInfo, e.Location);
        }
        /// <summary>
        /// Side edges are tested first, so where a side edge overlaps the top or bottom edge the
        /// cursor is SizeWE.
        /// </summary>
        private Cursor GetCursor(SatelliteBandViewInfo viewInfo, Point pt) {
            if(viewInfo.LeftSideHitTestBounds.Contains(pt)) return Cursors.SizeWE;
            if(viewInfo.RightSideHitTestBounds.Contains(pt)) return Cursors.SizeWE;
            if(viewInfo.TopSideHitTestBounds.Contains(pt)) return Cursors.SizeNS;
            if(viewInfo.BottomSideHitTestBounds.Contains(pt)) return Cursors.SizeNS;
            return Cursors.Default;
        }

        void IMouseTarget.HandleMouseUp(object sender, BandMouseEventArgs e) {
        }
    }
}
