/*
 * Geometry of the in-place edit panel: the inner Bounds plus border margins. BorderBounds is
 * computed from Bounds and the margins through RectHelper.InflateRect on every read, so changing
 * Bounds also moves the frame.
 */
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;
using System.Drawing.Printing;
using System.Drawing;

namespace DevExpress.XtraReports.Design {
    public class EditPanelViewInfo {
        Margins borders;
        public Rectangle Bounds { get; set; }
        public Rectangle BorderBounds { get { return RectHelper.InflateRect(Bounds, borders.Left, borders.Top, borders.Right, borders.Bottom); } }
        public EditPanelViewInfo(Rectangle bounds, Margins borders) {
            this.Bounds = bounds;
            this.borders = borders;
        }
    }
}
