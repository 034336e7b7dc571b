/*
 * Snaps a control's top-left and bottom-right corners to the grid, which changes both its location
 * and its size.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design.Commands {
	public class SizeCommandExecutor : ControlCommandExecutor {
		protected override string ModifiedPropertyName { get { return "BoundsF"; } }
		protected override string[] ActualModifiedPropertyNames { get { return new string[] { "LocationFloat", "SizeF" }; } }
		protected override string TransactionDescription {
			get {
				return string.Format("Size {0} component(s) to grid", selComponents.Count);
			}
		}
		public SizeCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		protected override void ModifyControl(DevExpress.XtraReports.UI.XRControl xrControl) {
			// Any other command ID leaves the control unchanged.
			if(cmdID == StandardCommands.SizeToGrid) {
				XRControlDesigner designer = (XRControlDesigner)designerHost.GetDesigner(xrControl);
				// Each corner is snapped against its own parent: LocationParent for the top-left
				// corner and RightBottomParent for the bottom-right corner.
				System.Drawing.PointF tmpLocation = xrControl.LocationParent.SnapPointToGrid(xrControl.LocationF);
				designer.SetLocation(tmpLocation, GridSize, DevExpress.XtraReports.Design.RectangleSpecified.Location, false);
				// RightBottomF is read after SetLocation has run, so it reflects the control as
				// that call left it.
				System.Drawing.PointF tmpRightBottom = xrControl.RightBottomParent.SnapPointToGrid(xrControl.RightBottomF);
				designer.SetRightBottom(tmpRightBottom, GridSize, DevExpress.XtraReports.Design.RectangleSpecified.Size, true);
			}
		}
	}
}
