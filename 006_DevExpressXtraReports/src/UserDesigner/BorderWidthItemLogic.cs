/*
 * Supplies a gallery of border widths for a ribbon command item, with images placed above the
 * captions, and reflects the current selection's width when it opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Data;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraReports.UserDesigner.Native;

namespace DevExpress.XtraReports.UserDesigner {
	internal class BorderWidthItemLogic : GallerySubItemLogic {
		protected override int RowCount {
			get { return 8; }
		}
		protected override System.Drawing.Size ImageSize {
			get { return new Size(48, 16); }
		}
		public BorderWidthItemLogic(CommandBarItem commandBarItem, RibbonControl ribbon)
			: base(commandBarItem, ribbon) {
			((BaseGallery)Gallery).ItemImageLocation = DevExpress.Utils.Locations.Top;
		}
		protected override void OnBeforePopup(object sender, EventArgs e) {
			// Runs each time the popup opens, so the shown value follows the selection at that
			// moment.
			UpdateBarItemValueFromSelectedComponents();
		}
		protected override void FillItems() {
			// Eight fixed widths with captions such as "7 px"; whole-number floats format without
			// a decimal part.
			List<float> values = new List<float>() { 0, 1, 2, 3, 4, 5, 7, 10 };
			foreach(float value in values) {
				AddGallerySubItem(value, value.ToString() + " px");
			}
		}
		protected override object GetValueFromComponent(object component) {
			XRControl control = component as XRControl;
			// Components that are not XRControl yield null.
			return (control != null) ? control.GetEffectiveBorderWidth() : null;
		}
	}
}
