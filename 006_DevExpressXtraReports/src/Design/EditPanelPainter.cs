/*
 * Paints the in-place edit panel. The base class supplies the shared background, a solid fill of
 * the band view's back colour over the view info's Bounds. The classic painter first draws a
 * one-pixel dark border along the edges of BorderBounds and then fills the inner area.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraPrinting;
using System.Drawing;

namespace DevExpress.XtraReports.Design {
    public abstract class EditPanelPainterBase {
        public abstract void DrawObject(EditPanelViewInfo viewInfo, GraphicsCache cache);
        protected void DrawBackground(EditPanelViewInfo viewInfo, GraphicsCache cache) {
            cache.Graphics.FillRectangle(cache.GetSolidBrush(BandViewPainterBase<IBandViewInfo>.BackColor), viewInfo.Bounds);
        }
    }
    public class EditPanelPainter : EditPanelPainterBase {
        public override void DrawObject(EditPanelViewInfo viewInfo, GraphicsCache cache) {
            // Border strips lie on the edges of BorderBounds, which is derived from Bounds and the
            // margins. The fill that follows covers only Bounds.
            DrawBorders(cache.Graphics, viewInfo.BorderBounds, cache.GetSolidBrush(SystemColors.ControlDarkDark));
            DrawBackground(viewInfo, cache);
        }
        /// <summary>
        /// Each edge is a strip one pixel thick drawn inside the rectangle. For a 10×5 rectangle at
        /// (0,0), the bottom strip is at y=4 and the right strip at x=9.
        /// </summary>
        void DrawBorders(Graphics gr, Rectangle rect, Brush brush) {
            gr.FillRectangle(brush, new Rectangle(rect.X, rect.Y, rect.Width, 1)); //top
            gr.FillRectangle(brush, new Rectangle(rect.X, rect.Bottom - 1, rect.Width, 1));//bottom
            gr.FillRectangle(brush, new Rectangle(rect.X, rect.Y, 1, rect.Height));//left
            gr.FillRectangle(brush, new Rectangle(rect.Right - 1, rect.Y, 1, rect.Height));//right
        }
    }
}
