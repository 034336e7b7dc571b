/*
 * Paints the vertical ruler in the Office 2003 look. It keeps the flat painter's drawing steps and
 * only swaps in colors, brushes and the slider border from Office2003PaintHelper. The base class
 * decides when each of these hooks is called.
 */
using DevExpress.Utils.Drawing;
using System.Drawing;
using DevExpress.XtraReports.Design.Ruler;

namespace DevExpress.XtraReports.Design.View {
	public class RulerSectionPaintHelperOffice2003 : RulerSectionPaintHelperFlat {
		public override void DrawBackground(RulerViewInfo viewInfo, GraphicsCache cache) {
			cache.FillRectangle(cache.GetSolidBrush(Office2003PaintHelper.Colors.RulerBackground), viewInfo.Bounds);
		}
		protected override Brush GetRightMarginBrush(GraphicsCache cache) {
			return cache.GetSolidBrush(Office2003PaintHelper.Colors.RulerRightMargin);
		}
		protected override Brush GetSliderBackgroundBrush(GraphicsCache cache, VRulerSection section) {
			return Office2003PaintHelper.GetSliderBrush(cache, section);
		}
		/// <summary>
		/// Outlines the slider's placement bounds by passing the section's Level and false to the
		/// shared band-border routine.
		/// </summary>
		protected override void DrawSliderBorder(GraphicsCache cache, VRulerSection section) {
			Office2003PaintHelper.DrawBandBorder(cache, section.SliderPlaceBounds, section.Level, false);
		}
		protected override Brush GetSliderContentInnerBrush(GraphicsCache cache) {
			return cache.GetSolidBrush(Office2003PaintHelper.Colors.SliderContentInner);
		}
		protected override Brush GetSliderContentOuterBrush(GraphicsCache cache) {
			return cache.GetSolidBrush(Office2003PaintHelper.Colors.SliderContentOuter);
		}
		protected override Brush GetSliderContentBrush(GraphicsCache cache) {
			return cache.GetSolidBrush(Office2003PaintHelper.Colors.SliderContentOuter);
		}
	}
}
