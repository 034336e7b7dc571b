/*
 * Lists the PivotArea values except FilterArea as gallery items with 16x16 images. It makes one
 * AddEnumValueGallerySubItem call per value, in enum order.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPivotGrid;
using System.Drawing;

namespace DevExpress.XtraReports.UserDesigner.Native {
	internal class PivotGridFieldItemLogic : GallerySubItemLogic {
		protected override Size ImageSize { get { return new Size(16, 16); } }
		protected override int RowCount { get { return 3; } }
		public PivotGridFieldItemLogic(CommandBarItem commandBarItem, DevExpress.XtraBars.Ribbon.RibbonControl ribbon) : base(commandBarItem, ribbon) {}
		protected override void FillItems() {
			foreach(PivotArea area in typeof(PivotArea).GetEnumValues()) {
				// FilterArea is skipped, so it never appears as a choice.
				if(area == PivotArea.FilterArea)
					continue;
				AddEnumValueGallerySubItem(area);
			}
		}
	}
}
