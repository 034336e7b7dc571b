/*
 * Lays out a band that prints in several columns, asking the MultiColumn settings for the usable
 * column width and the spacing at the zoom-scaled pixel DPI. The bounds outside the column are the
 * band bounds with the column width taken off.
 */
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner.Native;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Design.View {
	public class ColumnBandViewInfo : BandViewInfo, IColumnBandViewInfo {
		readonly MultiColumn multiColumn;
		public ColumnBandViewInfo(float bandHeight, float bandWidth, IDesignerHost host, BandViewPainter painter, BandCaptionPainter captionPainter, BandCaptionViewInfo captionViewInfo, MultiColumn multiColumn, IBandControlsProvider bandControlsProvider)
			: base(bandHeight, bandWidth, host, painter, captionPainter, captionViewInfo, bandControlsProvider) {
			this.multiColumn = multiColumn;
		}
		float ScaledPixelDpi {
			get { return ZoomService.ScaleValueF(GraphicsDpi.Pixel); }
		}
		public float GetUsefulColumnWidth() {
			return multiColumn.GetUsefulColumnWidth(BandBoundsF.Width, ScaledPixelDpi);
		}
		public float GetColumnSpacing() {
			return multiColumn.GetColumnSpacing(ScaledPixelDpi);
		}
		RectangleF IColumnBandViewInfo.GetNonColumnBounds() {
			float usefulColumnWidth = GetUsefulColumnWidth();
			RectangleF rect = DevExpress.XtraPrinting.Native.RectHelper.DeflateRect(BandBoundsF, usefulColumnWidth, 0, 0, 0);
			// Deflating moved X right by the column width; resetting X keeps the reduced width but
			// starts it at the band's left. For example, band X 0, width 600, column 200 gives 200
			// to 600 normally and 0 to 400 right to left.
			if(fReportDesigner.RootReport.RightToLeftLayoutActual)
				rect.X = BandBoundsF.X;
			return rect;
		}
	}
}
