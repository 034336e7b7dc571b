/*
 * Changes the vertical spacing of the selected controls. Initialize sorts the selection by TopF
 * and records the gaps between neighbors and their average. ModifyControl then moves a control
 * relative to its sorted neighbors and to the primary control, in grid-height steps that grow with
 * the distance from the primary control.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design.Commands {
	public class VSpaceCommandExecutor : SpaceCommandExecutor {
		protected static IComparer fVertComparer = new VSpaceCommandExecutor.VertComparer();
		public VSpaceCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		protected override void Initialize() {
			base.Initialize();
			selComponents.Sort(fVertComparer);
			spaces = new float[selComponents.Count - 1];
			for(int i = 0; i < selComponents.Count - 1; i++) {
				// This is the gap between neighbors: with tops at 0 and 30 and the first bottom at
				// 20, the gap is 10. Overlapping controls give a negative gap.
				spaces[i] = SelComponent(i + 1).TopF - SelComponent(i).BottomF;
			}
			averageSpace = CalcAverageValue(spaces);
		}
		protected override void ModifyControl(DevExpress.XtraReports.UI.XRControl xrControl) {
			int currCompIndex = selComponents.IndexOf(xrControl);
			int primaryCompIndex = selComponents.IndexOf(PrimaryControl);
			// For example, with the primary control at index 1, this control at index 3 and a grid
			// height of 10, delta is 20.
			float delta = Math.Abs(currCompIndex - primaryCompIndex) * GridSize.Height;
			if(cmdID == StandardCommands.VertSpaceConcatenate) {
				// Reads the previous control's BottomF as it is now, so the result depends on
				// whether that control has already been moved.
				if(currCompIndex > 0)
					xrControl.TopF = SelComponent(currCompIndex - 1).BottomF;
			}
			else if(cmdID == StandardCommands.VertSpaceDecrease) {
				if(xrControl.Equals(PrimaryControl)) return;
				if(currCompIndex < primaryCompIndex) {
					xrControl.TopF += delta;
					DevExpress.XtraReports.UI.XRControl nextComp = SelComponent(currCompIndex + 1);
					// The control stops one grid height above the next control's top, so it cannot
					// pass that neighbor.
					xrControl.TopF = Math.Min(xrControl.TopF, nextComp.TopF - GridSize.Height);
				}
				else {
					xrControl.TopF -= delta;
					DevExpress.XtraReports.UI.XRControl prevComp = SelComponent(currCompIndex - 1);
					xrControl.TopF = Math.Max(xrControl.TopF, prevComp.TopF + GridSize.Height);
				}
			}
			else if(cmdID == StandardCommands.VertSpaceIncrease) {
				if(xrControl.Equals(PrimaryControl)) return;
				if(currCompIndex < primaryCompIndex) {
					xrControl.TopF -= delta;
				}
				else {
					xrControl.TopF += delta;
				}
			}
			else if(cmdID == StandardCommands.VertSpaceMakeEqual) {
				if(currCompIndex > 0) {
					xrControl.TopF = SelComponent(currCompIndex - 1).BottomF + averageSpace;
				}
			}
		}
		protected class VertComparer : IComparer {
			#region IComparer Members
			public int Compare(object x, object y) {
				return Comparer.Default.Compare(((DevExpress.XtraReports.UI.XRControl)x).TopF, ((DevExpress.XtraReports.UI.XRControl)y).TopF);
			}
			#endregion
		}
	}
}
