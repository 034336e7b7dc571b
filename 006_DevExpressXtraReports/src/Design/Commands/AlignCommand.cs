/*
 * Aligns, sizes and spaces the selected report controls against a primary control, as hooks of the
 * shared control command executor. AlignCommandExecutor filters the selection to the controls it
 * may align. It maps each one's parent coordinates through the band, and moves or resizes it
 * according to its designer's selection rules. SameSizeCommandExecutor copies the primary
 * control's size, width or height. HSpaceCommandExecutor sorts the selection left to right,
 * measures the gaps, and then concatenates, widens, narrows or evens them out.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using System.Drawing;
namespace DevExpress.XtraReports.Design.Commands {
	public class AlignCommandExecutor : ControlCommandExecutor {
		/// <summary>
		/// Commands that only change TopF; for these, any control in the primary control's band
		/// qualifies, even under another parent.
		/// </summary>
		static CommandID[] vertAlignCommands = new CommandID[] { StandardCommands.AlignBottom, StandardCommands.AlignTop, StandardCommands.AlignHorizontalCenters };
		/// <summary>
		/// Under a right-to-left layout, AlignLeft and AlignRight trade places, so "left" aligns
		/// the right edges. All other commands pass through unchanged.
		/// </summary>
		CommandID ActualCommand {
			get {
				if(RootReport.RightToLeftLayoutActual && cmdID.Equals(StandardCommands.AlignLeft))
					return StandardCommands.AlignRight;
				if(RootReport.RightToLeftLayoutActual && cmdID.Equals(StandardCommands.AlignRight))
					return StandardCommands.AlignLeft;
				return cmdID;
			}
		}
		protected override string ModifiedPropertyName {
			get { return "LocationFloat"; }
		}
		protected override string TransactionDescription {
			get { return string.Format("Format {0} components ({1})", selComponents.Count, "alignment"); }
		}
		public AlignCommandExecutor(IDesignerHost designerHost)
			: base(designerHost) { }
		/// <summary>
		/// Only XRControls that pass IsValidControl against the primary control's parent are kept;
		/// components of any other type are dropped.
		/// </summary>
		protected override ArrayList GetComponentsForExecCommand() {
			ArrayList list = new ArrayList();
			ICollection selection = selectionServ.GetSelectedComponents();
			foreach(IComponent comp in selection) {
				if(comp is XRControl && IsValidControl((XRControl)comp, PrimaryControl.Parent))
					list.Add(comp);
			}
			return list;
		}
		/// <summary>
		/// A null control or parent is rejected outright, so a primary control without a parent
		/// yields an empty list. Otherwise a control is accepted in three cases: it shares the band
		/// under a vertical command, the command is one of the strong commands, or it has the same
		/// parent as the primary.
		/// </summary>
		bool IsValidControl(XRControl ctl, XRControl parent) {
			if(ctl == null || parent == null)
				return false;
			if(ctl.Band == parent.Band && Array.IndexOf(vertAlignCommands, cmdID) >= 0)
				return true;
			if(Array.IndexOf(CommandGroups.StrongCommands, cmdID) >= 0)
				return true;
			return ctl.Parent == parent;
		}
		protected override void ModifyControl(XRControl xrControl) {
			ModifyControlCore(xrControl, ActualCommand);
		}
		/// <summary>
		/// The primary control itself is never changed; it is the reference for every other
		/// control.
		/// </summary>
		void ModifyControlCore(XRControl xrControl, CommandID cmdID) {
			if(xrControl == PrimaryControl)
				return;
			// The primary bounds go into band coordinates and then into this control's parent
			// coordinates. This lets controls nested in different containers line up on the page.
			RectangleF primaryRect = PrimaryControl.RectangleFToBand(PrimaryControl.ClientRectangleF, false);
			primaryRect = xrControl.Parent.RectangleFFromBand(primaryRect);
			if(cmdID == StandardCommands.AlignLeft) {
				SetControlLeft(xrControl, primaryRect.Left);
				return;
			}
			if(cmdID == StandardCommands.AlignTop) {
				xrControl.TopF = primaryRect.Top;
				return;
			}
			if(cmdID == StandardCommands.AlignRight) {
				SetControlRight(xrControl, primaryRect.Right);
				return;
			}
			if(cmdID == StandardCommands.AlignBottom) {
				xrControl.TopF = primaryRect.Bottom - xrControl.HeightF;
				return;
			}
			// Centres vertically on the primary. Example: primary Top 10 and height 40, control
			// height 20, gives TopF = 10 + (40 - 20) / 2 = 20.
			if(cmdID == StandardCommands.AlignHorizontalCenters) {
				xrControl.TopF = primaryRect.Top + (PrimaryControl.HeightF - xrControl.HeightF) / 2;
				return;
			}
			// Centres horizontally using the primary's left plus half the width difference;
			// SetControlLeft decides whether this moves or stretches.
			if(cmdID == StandardCommands.AlignVerticalCenters) {
				SetControlLeft(xrControl, primaryRect.Left + (PrimaryControl.WidthF - xrControl.WidthF) / 2);
			}
		}
		/// <summary>
		/// A movable control is shifted. A control that can only size its left edge is stretched so
		/// its right edge stays put. Example: X 50 and width 100 (right 150) with left 30 gives X
		/// 30 and width 120. If neither rule applies, nothing changes.
		/// </summary>
		void SetControlLeft(XRControl xrControl, float left) {
			XRControlDesigner designer = (XRControlDesigner)designerHost.GetDesigner(xrControl);
			SelectionRules rules = designer.GetSelectionRules();
			if((rules & SelectionRules.Moveable) > 0) {
				xrControl.LeftF = left;
				return;
			}
			if((rules & SelectionRules.LeftSizeable) > 0) {
				RectangleF rect = xrControl.BoundsF;
				rect.Width = rect.Right - left;
				rect.X = left;
				xrControl.BoundsF = rect;
			}
		}
		/// <summary>
		/// A movable control is shifted so its right edge lands on the target, keeping its width. A
		/// control that is only right-sizeable keeps its left and gets width = right - Left.
		/// Otherwise it is left alone.
		/// </summary>
		void SetControlRight(XRControl xrControl, float right) {
			XRControlDesigner designer = (XRControlDesigner)designerHost.GetDesigner(xrControl);
			SelectionRules rules = designer.GetSelectionRules();
			if((rules & SelectionRules.Moveable) > 0) {
				xrControl.LeftF = right - xrControl.WidthF;
				return;
			}
			if((rules & SelectionRules.RightSizeable) > 0) {
				RectangleF rect = xrControl.BoundsF;
				rect.Width = right - rect.Left;
				xrControl.BoundsF = rect;
			}
		}
	}
	public class SameSizeCommandExecutor : ControlCommandExecutor { 
		protected override string ModifiedPropertyName {
			get { return "SizeF"; }
		}
		protected override string TransactionDescription {
			get { return string.Format("Size {0} components", selComponents.Count); }
		}
		public SameSizeCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		/// <summary>
		/// Any command other than the three size commands leaves the control unchanged.
		/// </summary>
		protected override void ModifyControl(XRControl xrControl) {
			if (cmdID == StandardCommands.SizeToControl) {
				xrControl.SizeF = PrimaryControl.SizeF;
				return;
			}
			if (cmdID == StandardCommands.SizeToControlHeight) {
				xrControl.HeightF = PrimaryControl.HeightF;
				return;
			}
			if (cmdID == StandardCommands.SizeToControlWidth) {
				xrControl.WidthF = PrimaryControl.WidthF;
				return;
			}
		}
	}
	public class HSpaceCommandExecutor : SpaceCommandExecutor {
		/// <summary>
		/// Orders controls by LeftF; Initialize uses it so that list index equals left-to-right
		/// position.
		/// </summary>
		protected static IComparer fHorizComparer = new HorizComparer();
		protected class HorizComparer : IComparer { 
			public int Compare(object x, object y) {
				return Comparer.Default.Compare(((XRControl)x).LeftF, ((XRControl)y).LeftF);
			}
		}
		public HSpaceCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		/// <summary>
		/// After the base setup, the selection is sorted. spaces[i] then holds the gap between
		/// control i's right edge and control i+1's left edge. Example: spans 0-50, 60-100 and
		/// 130-160 give gaps 10 and 30, so the average is 20.
		/// </summary>
		protected override void Initialize() {
			base.Initialize();
			selComponents.Sort(fHorizComparer);
			spaces = new float[selComponents.Count - 1];
			for (int i = 0; i < selComponents.Count - 1; i++)
				spaces[i] = SelComponent(i + 1).LeftF - SelComponent(i).RightF;
			averageSpace = CalcAverageValue(spaces);
		}
		/// <summary>
		/// stepLeft grows with the distance, in list positions, from the primary. Each control
		/// therefore moves one grid width more than its neighbour nearer the primary, and every gap
		/// changes by one grid width.
		/// </summary>
		protected override void ModifyControl(XRControl xrControl) {
			int xrc = selComponents.IndexOf(xrControl);
			int pc = selComponents.IndexOf(PrimaryControl);
			float stepLeft = Math.Abs(xrc - pc) * GridSize.Width;
			// Concatenate and MakeEqual read the preceding control's current RightF. They chain
			// off whatever position that control has at the moment of the call. Index 0 is never
			// moved by them.
			if (cmdID == StandardCommands.HorizSpaceConcatenate && xrc > 0) {
				xrControl.LeftF = SelComponent(xrc - 1).RightF;
			} else if (cmdID == StandardCommands.HorizSpaceDecrease) {
				// When shrinking gaps, the primary stays fixed. Each other control is pulled
				// toward it but clamped to stay at least one grid width from the left edge of its
				// neighbour on the primary's side.
				if (xrControl.Equals(PrimaryControl)) return;
				if (xrc < pc) {
					xrControl.LeftF += stepLeft;
					XRControl nextxrc = SelComponent(xrc + 1);
					xrControl.LeftF = Math.Min(xrControl.LeftF, nextxrc.LeftF - GridSize.Width);
				} else {
					xrControl.LeftF -= stepLeft;
					XRControl previousxrc = SelComponent(xrc - 1);
					xrControl.LeftF = Math.Max(xrControl.LeftF, previousxrc.LeftF + GridSize.Width);
				}
			} else if (cmdID == StandardCommands.HorizSpaceIncrease) {
				// Widening mirrors decrease without clamping. Controls left of the primary move
				// further left, and those right of it move further right.
				if (xrControl.Equals(PrimaryControl)) return;
				if (xrc < pc)
					xrControl.LeftF -= stepLeft;
				else
					xrControl.LeftF += stepLeft;
			} else if (cmdID == StandardCommands.HorizSpaceMakeEqual && xrc > 0)
				xrControl.LeftF = SelComponent(xrc - 1).RightF + averageSpace;
		}
	}
	/// <summary>
	/// Shared base for spacing commands; it holds the gaps measured by a subclass and their mean.
	/// </summary>
	public abstract class SpaceCommandExecutor : ControlCommandExecutor {
		protected float[] spaces;
		protected float averageSpace;
		/// <summary>
		/// Returns 0 for an empty array, which happens when only one control is selected.
		/// </summary>
		protected static float CalcAverageValue(float[] values) {
			if (values.Length == 0) return 0;
			float sum = 0.0f;
			for (int i = 0; i < values.Length; i++)
				sum += values[i];
			return sum / values.Length;
		}
		protected override string ModifiedPropertyName {
			get { return "SizeF"; }
		}
		protected override string TransactionDescription {
			get { return string.Format("Format {0} components ({1})", selComponents.Count, "spacing"); }
		}
		protected SpaceCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		/// <summary>
		/// Returns null instead of throwing when the entry is not an XRControl.
		/// </summary>
		protected XRControl SelComponent(int index) { return selComponents[index] as XRControl; }
	}
}
