/*
 * Applies a font name, passed as the command parameter, to controls through the ControlModifier
 * chosen for each one.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
namespace DevExpress.XtraReports.Design.Commands {
	public class FontInfoCommandExecutor : ControlModifierCommandExecutor {
		protected override string ModifiedPropertyName { get { return "Font"; } }
		protected override string TransactionDescription {
			get {
				return string.Format("Set property '{0}'", ModifiedPropertyName);
			}
		}
		public FontInfoCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		protected override bool AllowModifyComponent(System.ComponentModel.IComponent component) {
			// A null or empty font name rejects the component, so nothing changes. ModifyControl
			// repeats this check before it calls ModifyFont.
			return !string.IsNullOrEmpty(GetParameter<string>());
		}
		protected override void ModifyControl(DevExpress.XtraReports.UI.XRControl xrControl) {
			string fontName = GetParameter<string>();
			if(string.IsNullOrEmpty(fontName))
				return;
			CreateControlModifier(xrControl).ModifyFont(xrControl, fontName, cmdID, designerHost);
		}
	}
}
