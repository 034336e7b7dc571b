/*
 * Keeps the layout object a vertical band caption was built with and returns it as ViewInfoLayout.
 */
using System.Drawing;
using DevExpress.XtraReports.Design;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design.View {
	public class VerticalBandCaptionViewInfo : BandCaptionViewInfo {
		private BandViewInfoLayout viewInfoLayout;
		internal override BandViewInfoLayout ViewInfoLayout { get { return viewInfoLayout; } }
		public VerticalBandCaptionViewInfo(IDesignFrame designFrame, Image image, int level, BandViewInfoLayout viewInfoLayout) : base(designFrame, image, level) {
			this.viewInfoLayout = viewInfoLayout;
		}
		/// <summary>
		/// Every part and the whole bounds move by the same x and y, so the parts keep their places
		/// relative to each other.
		/// </summary>
		public override void ApplyLocationOffset(float x, float y) {
			fButtonBounds.Offset(x, y);
			fImageBounds.Offset(x, y);
			fTextBounds.Offset(x, y);
			Bounds = RectHelper.OffsetRectF(Bounds, x, y);
		}
	}
}
