/*
 * Moves the selected controls by keyboard, as one group, in one of four directions. A subclass
 * supplies the four command IDs through SetMoveCommands in its constructor. Every command is then
 * mapped, with left and right swapped under right-to-left layout, to a direction and to the
 * coordinate it may change. The offset is worked out once, from the control at the leading edge of
 * the group, and then applied to every selected control. It comes from the next snap point when
 * snapping is on, or else from a default grid step. The nudge variant turns snapping off, so it
 * always moves by plain steps.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Snapping;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Linq;
using System;
namespace DevExpress.XtraReports.Design.Commands {
	public abstract class KeyMoveBaseCommandExecutor : KeyCommandExecutor {
		CommandID leftCommand;
		CommandID rightCommand;
		CommandID upCommand;
		CommandID downCommand;
		/// <summary>
		/// Swaps the left and right commands under a right-to-left layout. Up and down pass through
		/// unchanged.
		/// </summary>
		CommandID ActualCommand {
			get {
				if(RootReport.RightToLeftLayoutActual && cmdID.Equals(leftCommand))
					return rightCommand;
				if(RootReport.RightToLeftLayoutActual && cmdID.Equals(rightCommand))
					return leftCommand;
				return cmdID;
			}
		}
		protected override string ModifiedPropertyName {
			get { return "LocationFloat"; }
		}
		protected override string TransactionDescription {
			get {
				// A single selected control is named through its Site; a larger selection gets a
				// count instead.
				if(selComponents.Count == 1)
					return string.Format("Move {0}", ((XRControl)PrimaryControl).Site.Name);
				else
					return string.Format("Move {0} component(s)", selComponents.Count);
			}
		}
		protected KeyMoveBaseCommandExecutor(IDesignerHost designerHost)
			: base(designerHost) { }
		/// <summary>
		/// Nothing happens when selComponents is null. The offset is taken from the leading control
		/// only, so the whole group keeps its internal layout. Snap lines are still drawn when the
		/// offset is empty.
		/// </summary>
		protected override void ExecuteCore() {
			if(selComponents != null) {
				SnapDirection direction = GetMoveDirection(ActualCommand);
				XRControl[] selected = (XRControl[])selComponents.ToArray(typeof(XRControl));
				XRControl primaryControl = GetActualPrimaryControl(selected, direction);
				RectangleSpecified specified = GetRectangleSpecified(ActualCommand);
				PointF moveOffset = GetMoveOffset(primaryControl, selected, DefaultGridSize, direction);
				if(!moveOffset.IsEmpty)
					foreach(XRControl control in selComponents) {
						// Each control's designer applies the new location, limited to the axis
						// given by specified.
						PointF offsetPoint = new PointF(control.LocationF.X + moveOffset.X, control.LocationF.Y + moveOffset.Y);
						XRControlDesigner controlDesigner = ((XRControlDesigner)designerHost.GetDesigner(control));
						controlDesigner.SetLocation(offsetPoint, DefaultGridSize, specified, true);
					}
				if(RootReport.SnappingMode.HasFlag(SnappingMode.SnapLines)) {
					AdornerService.DrawSnapLines(primaryControl, primaryControl.BoundsRelativeToBand, primaryControl.Band, RootReport, selected);
					SnapLineTimer.Start();
				}
			}
		}
		/// <summary>
		/// Picks the control that leads in the move direction: the smallest LeftF or TopF for left
		/// and up, the largest RightF or BottomF for right and down. With no direction, the
		/// executor's PrimaryControl is used.
		/// </summary>
		XRControl GetActualPrimaryControl(XRControl[] selectedControls, SnapDirection snapDirection) {
			switch(snapDirection) {
				case SnapDirection.Left:
					return selectedControls.OrderBy(control => control.LeftF).First();
				case SnapDirection.Up:
					return selectedControls.OrderBy(control => control.TopF).First();
				case SnapDirection.Right:
					return selectedControls.OrderBy(control => control.RightF).Last();
				case SnapDirection.Down:
					return selectedControls.OrderBy(control => control.BottomF).Last();
				default:
					return PrimaryControl;
			}
		}
		/// <summary>
		/// Unset command fields never match, so the result is None until SetMoveCommands has run.
		/// </summary>
		SnapDirection GetMoveDirection(CommandID cmdID) {
			if(cmdID.Equals(leftCommand))
				return SnapDirection.Left;
			if(cmdID.Equals(rightCommand))
				return SnapDirection.Right;
			if(cmdID.Equals(upCommand))
				return SnapDirection.Up;
			if(cmdID.Equals(downCommand))
				return SnapDirection.Down;
			return SnapDirection.None;
		}
		protected RectangleSpecified GetRectangleSpecified(CommandID cmdID) {
			if(cmdID.Equals(leftCommand) || cmdID.Equals(rightCommand))
				return RectangleSpecified.X;
			if(cmdID.Equals(upCommand) || cmdID.Equals(downCommand))
				return RectangleSpecified.Y;
			return RectangleSpecified.None;
		}
		/// <summary>
		/// With snapping, the offset is the distance from the current location to the next snap
		/// point. Without it, left and up steps are capped at the current coordinate, so a control
		/// never crosses 0. Example: LeftF 3 with step width 8 gives -3. Right and down steps are
		/// not capped.
		/// </summary>
		PointF GetMoveOffset(XRControl control, XRControl[] selectedControls, SizeF stepSize, SnapDirection moveDirection) {
			if(SnapOn(control)) {
				PointF nextSnapPointOffset = SnappingHelper.GetNextSnapPoint(control.LocationF, control, selectedControls, SelectionRules.Moveable, moveDirection, designerHost);
				return new PointF(nextSnapPointOffset.X - control.LocationF.X, nextSnapPointOffset.Y - control.LocationF.Y);
			}
			if(moveDirection == SnapDirection.Left)
				return new PointF(-Math.Min(control.LeftF, stepSize.Width), 0);
			if(moveDirection == SnapDirection.Right)
				return new PointF(stepSize.Width, 0);
			if(moveDirection == SnapDirection.Up)
				return new PointF(0, -Math.Min(control.TopF, stepSize.Height));
			if(moveDirection == SnapDirection.Down)
				return new PointF(0, stepSize.Height);
			// No direction means no offset, and ExecuteCore then moves nothing.
			return Point.Empty;
		}
		protected void SetMoveCommands(CommandID leftCommand, CommandID rightCommand, CommandID upCommand, CommandID downCommand) {
			this.leftCommand = leftCommand;
			this.rightCommand = rightCommand;
			this.upCommand = upCommand;
			this.downCommand = downCommand;
		}
		/// <summary>
		/// Bands are never moved this way, and nothing moves while the resize service is running.
		/// </summary>
		protected override bool AllowModifyComponent(IComponent component) {
			ResizeService resizeService = (ResizeService)designerHost.GetService(typeof(ResizeService));
			return !(component is Band) && base.AllowModifyComponent(component) && !resizeService.IsRunning;
		}
	}
	public class KeyMoveCommandExecutor : KeyMoveBaseCommandExecutor { 
		public KeyMoveCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
			SetMoveCommands(MenuCommands.KeyMoveLeft, MenuCommands.KeyMoveRight, MenuCommands.KeyMoveUp, MenuCommands.KeyMoveDown);
		}
	}
	public class KeyNudgeMoveCommandExecutor : KeyMoveBaseCommandExecutor {
		public KeyNudgeMoveCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
			SetMoveCommands(MenuCommands.KeyNudgeLeft, MenuCommands.KeyNudgeRight, MenuCommands.KeyNudgeUp, MenuCommands.KeyNudgeDown);
		}
		/// <summary>
		/// Turns off snapping for nudges, so GetMoveOffset always takes the fixed-step branch.
		/// </summary>
		protected override bool SnapOn(XRControl control) {
			return false;
		}
	}
}
