/*
 * Sets text alignment through the ControlModifier chosen for a control. The same kind of modifier
 * decides whether an alignment command shows as checked, and the transaction always carries the
 * same fixed label.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design.Commands {
	public class JustifyCommandExecutor : ControlModifierCommandExecutor {
		protected override string ModifiedPropertyName { get { return "TextAlignment"; } }
		protected override string TransactionDescription {
			get { return "Property 'Alignment' changed"; }
		}
		public JustifyCommandExecutor(IDesignerHost designerHost)
			: base(designerHost) { }
		protected override void ModifyControl(DevExpress.XtraReports.UI.XRControl xrControl) {
			CreateControlModifier(xrControl).ModifyAlignment(xrControl, cmdID, designerHost);
		}
		public override bool OnUpdateCommandCheck(System.ComponentModel.IComponent component, CommandID cmdID) {
			// Components that are not an XRControl show as unchecked.
			return (component is XRControl) ?
				CreateControlModifier((XRControl)component).ShouldCheckAlignment((XRControl)component, cmdID) : false;
		}
	}
}
