/*
 * Moves a band one step up or down through IMoveableBand, and records the change as a change to
 * Level.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design.Commands {
	public class ReorderBandsCommandExecutor : ControlCommandExecutor {
		protected override string ModifiedPropertyName { get { return "Level"; } }
		protected override string TransactionDescription {
			get { return "Reorder Bands"; }
		}
		public ReorderBandsCommandExecutor(IDesignerHost designerHost)
			: base(designerHost) { }
		protected override bool AllowModifyComponent(System.ComponentModel.IComponent component) {
			// Whatever component is passed, it is accepted or rejected only by whether the primary
			// selection is an IMoveableBand. The cast in ModifyControl relies on this check.
			return selectionServ.PrimarySelection is IMoveableBand;
		}
		protected override void ModifyControl(XRControl xrControl) {
			IMoveableBand band = (IMoveableBand)xrControl;
			if(object.Equals(cmdID, ReorderBandsCommands.MoveUp)) {
				band.Move(BandReorderDirection.Up);
			} else if(object.Equals(cmdID, ReorderBandsCommands.MoveDown)) {
				band.Move(BandReorderDirection.Down);
			}
		}
	}
}
