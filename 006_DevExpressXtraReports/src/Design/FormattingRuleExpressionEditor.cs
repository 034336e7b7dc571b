/*
 * Expression editor for a formatting rule's condition. It supplies the legacy form built around
 * the FormattingRule and the settings for the newer editor; the base class chooses which one runs.
 */
using System.ComponentModel.Design;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
	public class FormattingRuleExpressionEditor : ReportsExpressionEditorBase {
		#region Overrides
		protected override ExpressionEditorForm CreateForm(object instance, IDesignerHost designerHost, object value) {
			// The direct cast requires the edited instance to be a FormattingRule.
			return new FormattingRuleConditionEditorForm((FormattingRule)instance, designerHost);
		}
		protected override Native.ExpressionEditor.ExpressionEditorSettings CreateExpressionEditorSettings(System.ComponentModel.ITypeDescriptorContext context) {
			return Native.ExpressionEditor.ExpressionEditorSettings.CreateForFormattingRule();
		}
		#endregion
	}
}
