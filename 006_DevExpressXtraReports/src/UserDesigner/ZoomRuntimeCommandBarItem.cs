/*
 * A zoom preset button whose caption shows its percentage. Clicking it applies that percentage
 * through the zoom service, if one has been set.
 */
using DevExpress.XtraBars;
using DevExpress.XtraReports.Design;

namespace DevExpress.XtraReports.UserDesigner{
	public class ZoomRuntimeCommandBarItem : CommandBarItem {
		int zoomPercent;
		ZoomService zoomService;
		public ZoomRuntimeCommandBarItem(int zoomPercent)
			: base() {
			this.Command = ReportCommand.Zoom;
			Caption = string.Format("{0}%", zoomPercent);
			this.zoomPercent = zoomPercent;
		}
		protected override void OnClick(BarItemLink link) {
			base.OnClick(link);
			if(zoomService != null) {
				// Dividing by 100f avoids integer division, so 75 gives 0.75 rather than 0.
				zoomService.ZoomFactor = zoomPercent / 100f;
			}
		}
		internal void SetZoomService(ZoomService zoomService) {
			this.zoomService = zoomService;
		}
		protected override void UpdateItemImage() {
		}
	}
}
