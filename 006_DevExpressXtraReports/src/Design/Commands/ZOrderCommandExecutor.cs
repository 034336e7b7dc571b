/*
 * Brings the selected controls to the front or sends them to the back, and records the change
 * under Index.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design.Commands {
	public class ZOrderCommandExecutor : ControlCommandExecutor {
		protected override string ModifiedPropertyName { get { return "Index"; } }
		protected override string TransactionDescription {
			get {
				if(cmdID == StandardCommands.BringToFront) {
					return string.Format("Bring {0} components to front", selComponents.Count);
				}
				if(cmdID == StandardCommands.SendToBack) {
					return string.Format("Send {0} components to back", selComponents.Count);
				}
				return string.Empty;
			}
		}
		public ZOrderCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		protected override void Initialize() {
			base.Initialize();
			if(cmdID == StandardCommands.BringToFront) {
				// Calling BringToFront on each control in turn leaves the last one on top. If
				// controls are handled in list order, reversing the list first puts the
				// selection's first control on top, mirroring SendToBack.
				selComponents.Reverse();
			}
		}
		protected override void ModifyControl(DevExpress.XtraReports.UI.XRControl xrControl) {
			if(cmdID == StandardCommands.BringToFront) {
				xrControl.BringToFront();
			}
			else if(cmdID == StandardCommands.SendToBack) {
				xrControl.SendToBack();
			}
		}
	}
}
