/*
 * Lays out a band drawn vertically in the report designer, with its caption at the given point and
 * the band body directly beneath it at the stored width and height. Only one side offers a resize
 * hit area: the left side in right-to-left layout, the right side otherwise; the other side
 * returns an empty rectangle.
 */
using System.ComponentModel.Design;
using System.Drawing;

namespace DevExpress.XtraReports.Design.View {
	public class VerticalBandViewInfo : BandViewInfo {
		public override Rectangle LeftSideHitTestBounds { get { return RightToLeftLayout ? GetLeftSideHitTestBounds(Bounds) : Rectangle.Empty; } }
		public override Rectangle RightSideHitTestBounds { get { return !RightToLeftLayout ? GetRightSideHitTestBounds(Bounds) : Rectangle.Empty; } }
		public VerticalBandViewInfo(float bandHeight, float bandWidth, IDesignerHost host, IBandViewPainter painter, BandCaptionPainter captionPainter, VerticalBandCaptionViewInfo captionViewInfo, IBandControlsProvider controlsProvider)
			: base(bandHeight, bandWidth, host, painter, captionPainter, captionViewInfo, controlsProvider) {
		}
		public override void Calculate(float x, float y) {
			bandCaptionViewInfo.Calculate(new PointF(x, y), BandWidth);
			// The caption is calculated first because its height sets the body's top: y = 10 with
			// a 20-high caption puts the body at 30.
			BandBoundsF = new RectangleF(x, y + CaptionBounds.Height, BandWidth, BandHeight);
		}
		/// <summary>
		/// Shifts body and caption by the same offset, so they stay aligned without a new
		/// Calculate.
		/// </summary>
		internal void ApplyLocationOffset(float x, float y) {
			BandBoundsF = new RectangleF(BandBoundsF.X + x, BandBoundsF.Y + y, BandBoundsF.Width, BandBoundsF.Height);
			bandCaptionViewInfo.ApplyLocationOffset(x, y);
		}
	}
}
