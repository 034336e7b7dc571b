/*
 * Gives a report band its mouse behaviour on the designer surface. A point hits the band when any
 * of its view info's hit-test rectangles accepts it. GetCursor picks a resize cursor from the edge
 * under the pointer. HandleMouseDown then acts on whichever cursor is current: it starts a height
 * or width change, toggles expansion through the band's button, or falls back to the base
 * handling.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Utils;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using DevExpress.XtraReports.Design;

namespace DevExpress.XtraReports.Design.MouseTargets {
    class BandMouseTarget : MouseTargetBase {
        public BandMouseTarget(XRControl xrControl, IServiceProvider servProvider) :
            base(xrControl, servProvider) {
        }

        public override bool ContainsPoint(Point pt, BandViewInfo viewInfo) {
            if(viewInfo == null) return false;
            return viewInfo.HitTestBounds.Any(x => RectHelper.RectangleFContains(x, pt, 3));
        }

        /// <summary>
        /// The action follows the cursor already showing rather than a fresh hit test of the point,
        /// so it depends on an earlier move having set that cursor; only the left button resizes or
        /// toggles.
        /// </summary>
        public override void HandleMouseDown(object sender, BandMouseEventArgs e) {
            if(XRControlDesignerBase.CursorEquals(Cursors.SizeNS) && e.Button.IsLeft())
                BandViewSvc.StartBandHeightChanging(e.ViewInfo);
            else
                if(XRControlDesignerBase.CursorEquals(Cursors.SizeWE) && e.Button.IsLeft())
                    BandViewSvc.StartWidthChanging(e.ViewInfo);
                else
                    if(XRControlDesignerBase.CursorEquals(Cursors.Default) && e.Button.IsLeft()) {
                        // A click on the expand button flips expansion from the view info's
                        // current state, refreshes the view and skips the base handling.
                        if(e.ViewInfo.ButtonBounds.Contains(e.Location)) {
                            ((IDesignFrame)Designer).Expanded = !e.ViewInfo.Expanded;
                            BandViewSvc.UpdateView();
                        } else
                            base.HandleMouseDown(sender, e);
                    } else
                        base.HandleMouseDown(sender, e);
        }

        protected override Cursor GetCursor(Point pt) {
            var toolboxItem = GetSelectedToolboxItem();
            // When a toolbox item is picked, the edges never give a resize cursor. A running split
            // forces its own direction, and a running capture suppresses the edge cursors. The
            // bottom edge resizes only an unlocked, expanded band, while the side edges stay
            // active even when the band is locked.
            if(toolboxItem == null) {
                var splitService = ServiceProvider.GetService<SplitService>();
                if(splitService != null && splitService.IsRunning) {
                    return splitService.IsVerticalSplitting ? Cursors.SizeWE : Cursors.SizeNS;
                }
                var capture = ServiceProvider.GetService<CapturePaintService>();
                var viewInfo = BandViewSvc.GetViewInfoByBand((Band)XRControl);
                if(capture != null && !capture.IsRunning && viewInfo != null) {
                    if(!Designer.Locked) {
                        if(viewInfo.BottomSideHitTestBounds.Contains(pt) && viewInfo.Expanded)
                            return Cursors.SizeNS;
                    }
                    if(viewInfo.LeftSideHitTestBounds.Contains(pt)) return Cursors.SizeWE;
                    if(viewInfo.RightSideHitTestBounds.Contains(pt)) return Cursors.SizeWE;
                }
            }
            return base.GetCursor(pt);
        }

        protected override IEnumerable<IComponent> GetSelectedComponents(RectangleF bounds) {
            foreach(var viewInfo in BandViewSvc.ViewInfos) {
                // The report itself and collapsed bands are skipped, so a drag never catches their
                // controls.
                if(viewInfo.Band is XtraReportBase || !viewInfo.Expanded)
                    continue;
                var controls = ((XRControl)viewInfo.Band).GetPrintableControls();
                foreach(XRControl control in controls) {
                    var controlBounds = BandViewSvc.GetControlScreenBounds(control, viewInfo);
                    // Only controls the rectangle overlaps without lying wholly inside are kept.
                    // For a control at (0,0,100,50), a drag over (90,10,30,20) selects it, but a
                    // drag over (10,10,20,20) does not.
                    if(!controlBounds.Contains(bounds) && controlBounds.IntersectsWith(bounds))
                        yield return control.RealControl;
                }
            }
        }
    }
}
