/*
 * Offers landscape and portrait as gallery items. Each time the drop-down is about to open, it
 * refreshes the shown value from the report's current orientation, which is derived from
 * XtraReport.Landscape.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	internal class PageOrientationItemLogic : GallerySubItemLogic {
		protected override int RowCount { get { return 2; } }
		readonly Dictionary<PageOrientation, PreviewStringId> pageOrientations = new Dictionary<PageOrientation, PreviewStringId>() {
			{ PageOrientation.Landscape, PreviewStringId.PageOrientation_Landscape },
			{ PageOrientation.Portrait, PreviewStringId.PageOrientation_Portrait }
		};
		public PageOrientationItemLogic(CommandBarItem commandBarItem, DevExpress.XtraBars.Ribbon.RibbonControl ribbon) : base(commandBarItem, ribbon) {}
		protected override void FillItems() {
			// Iterates every PageOrientation value, and each one needs an entry in
			// pageOrientations or the dictionary indexer throws KeyNotFoundException. Image keys
			// come from the enum name, for example "PageOrientationLandscape".
			foreach(PageOrientation orientation in typeof(PageOrientation).GetEnumValues()) {
				AddGallerySubItem(orientation, PreviewLocalizer.GetString(pageOrientations[orientation]), PreviewItemHelper.GetSvgImage("PageOrientation" + orientation.ToString()));
			}
		}
		protected override void OnBeforePopup(object sender, EventArgs e) {
			UpdateBarItemValueFromReport();
		}
		protected override object GetReportValue(XtraReport report) {
			// A true Landscape flag maps to Landscape and false maps to Portrait.
			return report.Landscape ? PageOrientation.Landscape : PageOrientation.Portrait;
		}
	}
}
