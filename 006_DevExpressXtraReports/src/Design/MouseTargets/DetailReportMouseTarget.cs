/*
 * Gives a detail report's band a reduced mouse behaviour: a point hits when it falls in the view
 * info's hit-test rectangles, a left click on the expand button toggles expansion, and any other
 * left click selects the band. Selection commit, double click, mouse up and leave do nothing, and
 * every move resets the cursor to the default.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.MouseTargets {
    class DetailReportMouseTarget : ControlAdapterBase, IMouseTarget {
        bool IMouseTarget.IsDisposed { get { return XRControl.IsDisposed; } }

        public DetailReportMouseTarget(XRControl xrControl, IServiceProvider servProvider) : base(xrControl, servProvider) { }

        void IMouseTarget.CommitSelection(RectangleF bounds, IComponent defaultSelection) { }

        bool IMouseTarget.ContainsPoint(Point pt, BandViewInfo viewInfo) {
            if(viewInfo == null) return false;
            return viewInfo.HitTestBounds.Any(x => RectHelper.RectangleFContains(x, pt, 3));
        }

        void IMouseTarget.HandleDoubleClick(object sender, BandMouseEventArgs e) { }

        /// <summary>
        /// Both checks test the same default cursor and left button; the button case returns first,
        /// so a toggle never also replaces the selection.
        /// </summary>
        void IMouseTarget.HandleMouseDown(object sender, BandMouseEventArgs e) {
            if(XRControlDesignerBase.CursorEquals(Cursors.Default) && e.Button.IsLeft()) {
                if(e.ViewInfo.ButtonBounds.Contains(e.Location)) {
                    ((IDesignFrame)Designer).Expanded = !e.ViewInfo.Expanded;
                    BandViewSvc.UpdateView();
                    return;
                }
            }
            if(XRControlDesignerBase.CursorEquals(Cursors.Default) && e.Button.IsLeft()) {
                var selService = GetService(typeof(ISelectionService)) as ISelectionService;
                selService.SetSelectedComponents(new object[] { e.Band }, SelectionTypes.Replace);
            }
        }

        void IMouseTarget.HandleMouseLeave(object sender, EventArgs e) { }

        /// <summary>
        /// Resetting to the default cursor on every move lets the default-cursor branches of
        /// HandleMouseDown apply on the next press.
        /// </summary>
        void IMouseTarget.HandleMouseMove(object sender, BandMouseEventArgs e) {
            ((Control)sender).Cursor = Cursors.Default;
        }

        void IMouseTarget.HandleMouseUp(object sender, BandMouseEventArgs e) { }
    }
}
