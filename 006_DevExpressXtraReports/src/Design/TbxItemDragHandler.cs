/*
 * Builds a single preview control from the toolbox item in the drag data and drops it through the
 * designer's tool-picking path. The item is kept from creation until the drop. At the drop, the
 * band point the base class computed is turned back into screen coordinates and briefly stored as
 * the drag bounds while the tool is picked.
 */
using System;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner.Native;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.Design {
	public class TbxItemDragHandler : TbxItemDragHandlerBase {
		ToolboxItem tbxItem;
		public TbxItemDragHandler(IDesignerHost host) : base(host) { }
		protected override XRControl[] CreateControls(IDataObject data) {
			XRControl control = null;
			// Kept for the drop, because the actual control is created later by ToolPicked, not
			// from this preview.
			tbxItem = data.GetToolboxItem(host);
			if(tbxItem != null) {
				Type controlType = XRToolboxService.GetComponentType(tbxItem);
				object controlInstance = null;
				try {
					controlInstance = Activator.CreateInstance(controlType);
				} catch { }
				if(controlInstance is XRControl) {
					control = (XRControl)controlInstance;
					control.SyncDpi(RootReport.Dpi);
				}
				if(controlInstance is Control) {
					// A Windows Forms control is wrapped in a WinControlContainer so that it can
					// appear on the report.
					control = new WinControlContainer();
					((WinControlContainer)control).WinControl = (Control)controlInstance;
					control.SyncDpi(RootReport.Dpi);
				}
				if(control != null && (RootReport.SnappingMode & DevExpress.XtraReports.UI.SnappingMode.SnapToGrid) != 0)
					control.SizeF = GetSnappedToGridSize(control.SizeF);
			}
			// A null result makes the base class show no drop effect and ignore the drop.
			return control != null ? new XRControl[] { control } : null;
		}
		public override void HandleDragDrop(object sender, DragEventArgs e) {
			// Runs before the base drop, which sets controls to null.
			UAlgoHelper.SendAddControlData(controls != null && controls.Length > 0 ? controls[0] : null, "Toolbox");
			base.HandleDragDrop(sender, e);
		}
		protected override void AddControlsOnDrop(XRControl container, PointF basePoint, RectangleF[] relRects) {
			if(tbxItem == null) return;
			// The rectangle has zero size, so only its converted location matters.
			RectangleF screenPoint = bandViewSvc.ControlViewToScreen(new RectangleF(basePoint, SizeF.Empty), container.Band);
			DoToolPicked(tbxItem, screenPoint.Location);
			tbxItem = null;
		}
		protected void DoToolPicked(ToolboxItem tbxItem, PointF dropPoint) {
			CapturePaintService paintService = (host.GetService(typeof(CapturePaintService)) as CapturePaintService);
			// The zero-size bounds carry the drop point only while ToolPicked runs; afterwards
			// they are set back to empty.
			paintService.DragBounds = new RectangleF(dropPoint, SizeF.Empty);
			ReportDesigner.ToolPicked(tbxItem);
			paintService.DragBounds = Rectangle.Empty;
		}
	}
}
