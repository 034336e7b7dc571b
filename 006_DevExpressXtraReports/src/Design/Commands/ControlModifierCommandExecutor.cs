/*
 * Base for text-formatting commands that pick a ControlModifier per control. While the primary
 * control is edited in place, the command acts on that control alone.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design.Commands {
	public abstract class ControlModifierCommandExecutor : ControlStylePropertyCommandExecutor {
		protected ControlModifier CreateControlModifier(XRControl control) {
			var designer = designerHost.GetDesigner(control) as XRRichTextBaseDesigner;
			// Rich text controls get RichTextEditorModifier while their designer has an editor
			// open, and RichTextBoxModifier otherwise; any other control gets a plain
			// ControlModifier.
			return designer != null ?
				(designer.Editor != null ? new RichTextEditorModifier() : new RichTextBoxModifier() as ControlModifier) :
				new ControlModifier();
		}
		public ControlModifierCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		protected override void ExecuteCore() {
			var designer = designerHost.GetDesigner(PrimaryControl) as XRTextControlBaseDesigner;
			// In-place editing skips the base run, so only the primary control changes.
			if(designer != null && designer.IsInplaceEditingMode) {
				ModifyComponent(PrimaryControl); return;
			}
			base.ExecuteCore();
		}
	}
}
