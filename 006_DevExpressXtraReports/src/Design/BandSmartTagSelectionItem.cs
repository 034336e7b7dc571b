/*
 * Places a band's smart tag beside the band's caption text and rebuilds the band view info once if
 * it is missing. If the view info is still missing, the rectangle is returned unchanged.
 */
using DevExpress.XtraReports.UI;
using System.Drawing;
using DevExpress.XtraReports.Design.View;

namespace DevExpress.XtraReports.Design {
	public class BandSmartTagSelectionItem : SmartTagSelectionItem {
		public BandSmartTagSelectionItem(Band band, XRControlDesignerBase designer, bool rightToLeft) : base(band, designer, rightToLeft) { }
		protected override RectangleF GetRectangleRelativeToView(RectangleF baseRect) {
			BandViewInfo bandViewInfo = svcBandViewInfo.GetViewInfoByBand((Band)fControl);
			if(bandViewInfo == null) {
				svcBandViewInfo.InvalidateViewInfo();
				bandViewInfo = svcBandViewInfo.GetViewInfoByBand((Band)fControl);
			}
			if(bandViewInfo != null) {
				// With TextBounds.Right 100 and Bounds.Top 50, the tag sits at (102, 47).
				// Right-to-left mirrors it so that it ends 2 units left of the text.
				if(RightToLeft) {
					baseRect.Location = new PointF(bandViewInfo.TextBounds.Left - 2f - baseRect.Width, bandViewInfo.Bounds.Top - 3f);
				} else {
					baseRect.Location = new PointF(bandViewInfo.TextBounds.Right + 2f, bandViewInfo.Bounds.Top - 3f);
				}
			}
			return baseRect;
		}
	}
}
