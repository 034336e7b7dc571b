/*
 * Resizes a table row from a mouse drag and always resizes the table with it. The row designer
 * applies the new row bounds; then the table height changes by the row's height change.
 */
using System;

using DevExpress.XtraReports.UI;
using System.Drawing;

namespace DevExpress.XtraReports.Design.Adapters {
	class TableRowBoundsAdapter : BoundsAdapter {
		XRTableRow Row { get { return (XRTableRow)XRControl; } }
		XRTableRowDesigner XRTableRowDesigner { get { return (XRTableRowDesigner)Designer; } }
		public TableRowBoundsAdapter(XRTableRow xrTableRow, IServiceProvider servProvider)
			: base(xrTableRow, servProvider) {
		}
		public override void SetScreenBounds(RectangleF screenRect) {
			float deltaHeight = ZoomService.FromScaledPixels(screenRect.Height, XRControl.Dpi) - Row.HeightF;
			screenRect = BandViewSvc.ScreenToControl(screenRect, XRControl.Parent);
			bool isTop = !DevExpress.XtraPrinting.Native.FloatsComparer.Default.FirstEqualsSecond(Row.TopF, screenRect.Y);
			XRTableRowDesigner.SetSpecifiedRowBounds(screenRect);
			// When the top edge was dragged, the table top moves by the same delta so its bottom
			// stays where it was.
			if(isTop)
				Row.Table.TopF -= deltaHeight;
			Row.Table.HeightF += deltaHeight;
		}
	}
}
