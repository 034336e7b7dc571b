/*
 * Paints ruler sections: brushes for text and marks, a background fill for each section, and a
 * slider drawn for a vertical section in a given orientation.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraReports.Design.Ruler;

namespace DevExpress.XtraReports.Design.View {
    public interface IRulerSectionPaintHelper {
        Brush TextBrush { get; }
        Brush MarkBrush { get; }
        void FillSectionBackground(RulerViewInfo e, GraphicsCache cache, RulerSection section);
        void DrawSlider(GraphicsCache cache, VRulerSection section, RulerOrientation orientation);
    }
}
