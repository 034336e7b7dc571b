/*
 * Aligns controls to the grid, or centers the selection horizontally or vertically in its parent.
 * Initialize computes one offset from the union of all selected bounds, so the selection moves as
 * a block and keeps its inner layout. ModifyControl adds that offset on one axis. ExecuteCore
 * turns report snapping off while several controls are centered, so the offset is applied without
 * snapping, and then restores the saved mode.
 */
using System.Drawing;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;
namespace DevExpress.XtraReports.Design.Commands {
	public class MoveCommandExecutor : ControlCommandExecutor {
		private PointF offset;
		static System.Drawing.RectangleF GetComponentRect(XRControl control) {
			// Bands use their client rectangle. A null control, such as a missing parent, gives
			// RectangleF.Empty.
			return control is Band ? ((Band)control).GetClientRectangle() : control?.BoundsF ?? RectangleF.Empty;
		}
		protected override string ModifiedPropertyName { get { return "LocationFloat"; } }
		protected override string TransactionDescription {
			get {
				if(cmdID == StandardCommands.AlignToGrid) {
					return string.Format("Align {0} component(s) to grid", selComponents.Count);
				}
				if(cmdID == StandardCommands.CenterHorizontally) {
					return string.Format("Horizotal center of {0} component(s)", selComponents.Count);
				}
				if(cmdID == StandardCommands.CenterVertically) {
					return string.Format("Vertical center of {0} component(s)", selComponents.Count);
				}
				return string.Empty;
			}
		}
		public MoveCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		PointF GetCenterOffset() {
			RectangleF actualBounds = GetUnionRect();
			var parentClientBounds = GetComponentRect(PrimaryControl.Parent);
			// Control bounds are relative to the parent, so the parent area is moved to the origin
			// before centering.
			parentClientBounds.Location = PointF.Empty;
			var alignedRect = DevExpress.XtraPrinting.Native.RectHelper.AlignRectangleF(actualBounds, parentClientBounds, ContentAlignment.MiddleCenter);
			// For example, a union at X=50 that is aligned to X=250 gives an offset.X of 200.
			// Cross-band controls get no vertical offset.
			return PrimaryControl is XRCrossBandControl ?
				new PointF(alignedRect.Left - actualBounds.Left, 0) :
				new PointF(alignedRect.Left - actualBounds.Left, alignedRect.Top - actualBounds.Top);
		}
		RectangleF GetUnionRect() {
			RectangleF ret = Rectangle.Empty;
			foreach(XRControl targetControl in selComponents) {
				// The first control sets the starting rectangle and each later one widens it, so
				// the result bounds the whole selection.
				if(ret.IsEmpty) {
					ret = targetControl.BoundsF;
				}  else {
					ret = RectangleF.Union(ret, targetControl.BoundsF);
				}
			}
			return ret;
		}
		protected override void Initialize() {
			base.Initialize();
			offset = GetCenterOffset();
		}
		protected override void ExecuteCore() {
			DevExpress.XtraReports.UI.SnappingMode snappingMode = RootReport.SnappingMode;
			if(selComponents.Count > 1) {
				if((cmdID == StandardCommands.CenterHorizontally) ||
					(cmdID == StandardCommands.CenterVertically)) {
					// A single selection keeps snapping, so when SnapToGrid is on, ModifyControl
					// snaps the centered point to the grid.
					RootReport.SnappingMode = DevExpress.XtraReports.UI.SnappingMode.None;
				}
			}
			base.ExecuteCore();
			RootReport.SnappingMode = snappingMode;
		}
		protected override void ModifyControl(DevExpress.XtraReports.UI.XRControl xrControl) {
			XRControlDesigner designer = (XRControlDesigner)designerHost.GetDesigner(xrControl);
			if(cmdID == StandardCommands.AlignToGrid) {
				PointF tmpLocation = xrControl.LocationParent.SnapPointToGrid(xrControl.LocationF);
				designer.SetLocation(tmpLocation, GridSize, RectangleSpecified.Location, true);
			}
			else {
				PointF tmpLocation = xrControl.LocationF;
				RectangleSpecified specified = RectangleSpecified.None;
				if(cmdID == StandardCommands.CenterHorizontally) {
					tmpLocation.X += offset.X;
					specified = RectangleSpecified.X;
				} else if(cmdID == StandardCommands.CenterVertically) {
					tmpLocation.Y += offset.Y;
					specified = RectangleSpecified.Y;
				}
				// With SnapToGrid on, the whole location is snapped and set; otherwise only the
				// moved axis is set, using DefaultGridSize.
				if((RootReport.SnappingMode & DevExpress.XtraReports.UI.SnappingMode.SnapToGrid) != 0) {
					tmpLocation = xrControl.LocationParent.SnapPointToGrid(tmpLocation);
					designer.SetLocation(tmpLocation, GridSize, RectangleSpecified.Location, true);
				} else {
					designer.SetLocation(tmpLocation, DefaultGridSize, specified, true);
				}
			}
		}
	}
}
