/*
 * Resizes selected controls by keyboard by moving each control's right-bottom corner, so the left
 * and top edges stay where they are. A subclass supplies its four width and height command IDs
 * through SetSizeCommands; under right-to-left layout, width increase and decrease swap. When
 * snapping is on, the new corner comes from the next snap point along the matching sizeable edge,
 * using the grid size only if snap-to-grid is set. Otherwise the corner moves one default grid
 * step. The nudge variant turns snapping off.
 */
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.Design.Snapping;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Linq;
namespace DevExpress.XtraReports.Design.Commands {
	public abstract class KeySizeBaseCommandExecutor : KeyCommandExecutor {
		CommandID widthIncreaseCommand;
		CommandID widthDecreaseCommand;
		CommandID heightIncreaseCommand;
		CommandID heightDecreaseCommand;
		/// <summary>
		/// Under a right-to-left layout, "wider" and "narrower" swap; height commands pass through
		/// unchanged.
		/// </summary>
		CommandID ActualCommand {
			get {
				if(RootReport.RightToLeftLayoutActual && cmdID.Equals(widthDecreaseCommand))
					return widthIncreaseCommand;
				if(RootReport.RightToLeftLayoutActual && cmdID.Equals(widthIncreaseCommand))
					return widthDecreaseCommand;
				return cmdID;
			}
		}
		protected override string ModifiedPropertyName {
			get { return "SizeF"; }
		}
		protected override string TransactionDescription {
			get {
				if(selComponents.Count == 1)
					return string.Format("Size {0}", ((XRControl)PrimaryControl).Site.Name);
				else
					return string.Format("Size {0} components", selComponents.Count);
			}
		}
		protected KeySizeBaseCommandExecutor(IDesignerHost designerHost)
			: base(designerHost) { }
		/// <summary>
		/// Each control is resized through its own designer. Snap lines are drawn only on the
		/// snapping path, for the control just resized.
		/// </summary>
		protected override void ModifyControl(XRControl xrControl) {
			XRControlDesignerBase controlDesigner = ((XRControlDesignerBase)designerHost.GetDesigner(xrControl));
			if(SnapOn(xrControl)) {
				XRControl[] selected = (XRControl[])selComponents.ToArray(typeof(XRControl));
				// The snap search starts from the right-bottom corner and moves along the right or
				// bottom edge given by GetSelectionRules, in the command's direction.
				PointF newSize = SnappingHelper.GetNextSnapPoint(xrControl.RightBottomF, xrControl, selected, GetSelectionRules(ActualCommand), GetSnapDirection(ActualCommand), designerHost);
				// Snapped corners use the grid size only when snap-to-grid is on; snap lines alone
				// fall back to the default grid size.
				SizeF gridSize = RootReport.SnappingMode.HasFlag(SnappingMode.SnapToGrid) ? GridSize : DefaultGridSize;
				controlDesigner.SetRightBottom(newSize, gridSize, GetRectangleSpecified(ActualCommand), true);
				if(RootReport.SnappingMode.HasFlag(SnappingMode.SnapLines)) {
					AdornerService.DrawSnapLines(xrControl, xrControl.BoundsRelativeToBand, xrControl.Band, RootReport, selected);
					SnapLineTimer.Start();
				}
			}
			else {
				RectangleSpecified specified = RectangleSpecified.None;
				// Example: a corner at (120, 40) with a 10-wide step becomes (130, 40) for width
				// increase, and only the width is reported as changed.
				PointF newBounds = ModifyCore(xrControl.RightBottomF, DefaultGridSize, ActualCommand, out specified);
				controlDesigner.SetRightBottom(newBounds, DefaultGridSize, specified, true);
			}
		}
		SnapDirection GetSnapDirection(CommandID cmdID) {
			if(cmdID.Equals(widthDecreaseCommand))
				return SnapDirection.Left;
			if(cmdID.Equals(widthIncreaseCommand))
				return SnapDirection.Right;
			if(cmdID.Equals(heightDecreaseCommand))
				return SnapDirection.Up;
			if(cmdID.Equals(heightIncreaseCommand))
				return SnapDirection.Down;
			return SnapDirection.None;
		}
		/// <summary>
		/// Width commands work on the right edge and height commands on the bottom edge, matching
		/// the corner passed to SetRightBottom.
		/// </summary>
		SelectionRules GetSelectionRules(CommandID cmdID) {
			if(cmdID.Equals(widthDecreaseCommand) || cmdID.Equals(widthIncreaseCommand))
				return SelectionRules.RightSizeable;
			if(cmdID.Equals(heightDecreaseCommand) || cmdID.Equals(heightIncreaseCommand))
				return SelectionRules.BottomSizeable;
			return SelectionRules.None;
		}
		protected RectangleSpecified GetRectangleSpecified(CommandID cmdID) {
			if(cmdID.Equals(widthDecreaseCommand) || cmdID.Equals(widthIncreaseCommand))
				return RectangleSpecified.Width;
			if(cmdID.Equals(heightDecreaseCommand) || cmdID.Equals(heightIncreaseCommand))
				return RectangleSpecified.Height;
			return RectangleSpecified.None;
		}
		/// <summary>
		/// Adds or subtracts one step on the axis of the command, and reports through specified
		/// which dimension changed. An unknown command returns the point unchanged, with None.
		/// </summary>
		PointF ModifyCore(PointF value, SizeF stepSize, CommandID cmdID, out RectangleSpecified specified) {
			PointF newValue = value;
			if (cmdID.Equals(widthDecreaseCommand)) {
				newValue.X -= stepSize.Width;
				specified = RectangleSpecified.Width;
			}
			else if (cmdID.Equals(widthIncreaseCommand)) {
				newValue.X += stepSize.Width;
				specified = RectangleSpecified.Width;
			}
			else if (cmdID.Equals(heightDecreaseCommand)) {
				newValue.Y -= stepSize.Height;
				specified = RectangleSpecified.Height;
			}
			else if (cmdID.Equals(heightIncreaseCommand)) {
				newValue.Y += stepSize.Height;
				specified = RectangleSpecified.Height;
			}
			else specified = RectangleSpecified.None;
			return newValue;
		}
		/// <summary>
		/// Must be called from a subclass constructor; until then no command matches and every
		/// lookup yields None.
		/// </summary>
		protected void SetSizeCommands(CommandID widthIncreaseCommand, CommandID widthDecreaseCommand, CommandID heightIncreaseCommand, CommandID heightDecreaseCommand) {
			this.widthIncreaseCommand = widthIncreaseCommand;
			this.widthDecreaseCommand = widthDecreaseCommand;
			this.heightIncreaseCommand = heightIncreaseCommand;
			this.heightDecreaseCommand = heightDecreaseCommand;
		}
		/// <summary>
		/// The report itself is excluded from keyboard resizing; other checks are left to the base.
		/// </summary>
		protected override bool AllowModifyComponent(System.ComponentModel.IComponent component) {
			return !(component is XtraReport) && base.AllowModifyComponent(component);
		}
	} 
	public class KeySizeCommandExecutor : KeySizeBaseCommandExecutor {
		public KeySizeCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
			SetSizeCommands(MenuCommands.KeySizeWidthIncrease, MenuCommands.KeySizeWidthDecrease, MenuCommands.KeySizeHeightIncrease, MenuCommands.KeySizeHeightDecrease);
		}
	}
	public class KeyNudgeSizeCommandExecutor : KeySizeBaseCommandExecutor {
		public KeyNudgeSizeCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
			SetSizeCommands(MenuCommands.KeyNudgeWidthIncrease, MenuCommands.KeyNudgeWidthDecrease, MenuCommands.KeyNudgeHeightIncrease, MenuCommands.KeyNudgeHeightDecrease);
		}
		/// <summary>
		/// Turns off snapping, so ModifyControl always takes the fixed-step branch.
		/// </summary>
		protected override bool SnapOn(XRControl control) {
			return false;
		}
	}
}
