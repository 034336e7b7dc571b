/*
 * Resizes a set of selected table cells as one column when a column edge is dragged in the
 * designer. Without Shift each cell is resized proportionally so the table keeps its width; with
 * Shift each cell takes the exact new bounds and the table's width changes by the same amount. The
 * per-cell work goes to the TableCellBoundsAdapter that BoundsAdapterService returns for each
 * cell.
 */
using System;

using DevExpress.XtraReports.UI;
using System.Drawing;

namespace DevExpress.XtraReports.Design.Adapters {
	class TableColumnBoundsAdapter : BoundsAdapter {
		XRControl[] controls;
		XRTableCell MainCell { get { return (XRTableCell)XRControl; } }
		ResizeBehaviour resizeMode;
		public TableColumnBoundsAdapter(XRControl xrControl, IServiceProvider servProvider) : base(xrControl, servProvider) {
		}
		/// <summary>
		/// The first control becomes the main cell, so the array must be non-empty, and every
		/// element must be an XRTableCell or the loop's cast throws.
		/// </summary>
		public TableColumnBoundsAdapter(XRControl[] controls, IServiceProvider servProvider, bool isShiftPressed)
			: this(controls[0], servProvider) {
			this.controls = controls;
			this.resizeMode = isShiftPressed ? ResizeBehaviour.ChangeTableSize : ResizeBehaviour.KeepTableSize;
		}
		public override void SetScreenBounds(RectangleF screenRect) {
			// The width change in unscaled units: a 100-unit cell dragged to 120 gives 20.
			float deltaWidth = ZoomService.FromScaledPixels(screenRect.Width, XRControl.Dpi) - MainCell.WidthF;
			float x = screenRect.X;
			RectangleF controlRect = BandViewSvc.ScreenToControl(screenRect, XRControl.Band);
			controlRect = XRControl.Parent.RectangleFFromBand(controlRect);
			// A new left edge in band coordinates that differs from the cell's current left means
			// the left edge was dragged.
			bool isLeft = !DevExpress.XtraPrinting.Native.FloatsComparer.Default.FirstEqualsSecond(MainCell.LeftF, controlRect.X);
			foreach(XRTableCell cell in controls) {
				TableCellBoundsAdapter adapter = (TableCellBoundsAdapter)BoundsAdapterService.GetAdapter(cell, ServiceProvider);
				RectangleF cellBounds = cell.BoundsF;
				cellBounds.Width = screenRect.Width;
				cellBounds.X = x;
				if(resizeMode == ResizeBehaviour.KeepTableSize)
					adapter.SetProportionalBounds(cellBounds);
				else
					adapter.SetSpecifiedBounds(cellBounds);
			}
			if(resizeMode != ResizeBehaviour.KeepTableSize) {
				// Moving the table left by the same delta keeps its right edge in place, so
				// widening a cell by 20 from the left moves LeftF back 20 and adds 20 to WidthF.
				if(isLeft)
					MainCell.Row.Table.LeftF -= deltaWidth;
				MainCell.Row.Table.WidthF += deltaWidth;
			}
		}
	}
}
