/*
 * Condition editor logic for a formatting rule. The memo shows the rule's Condition. The owning
 * report is found through the rule sheet that owns the rule.
 */
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.UI;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
    public class FormattingRuleConditionEditorLogic : ConditionEditorLogic {
        public FormattingRuleConditionEditorLogic(IExpressionEditorWithParameters editor, FormattingRule formattingRule) : base(editor, formattingRule) {
        }
        FormattingRule FormattingRule { get { return (FormattingRule)contextInstance; } }
        protected override string GetExpressionMemoEditText() {
            return FormattingRule.Condition;
        }
        protected override XtraReport Report {
            get {
                // A rule without an owning sheet, or a sheet without a report, yields null.
                // Validation then runs without calculated fields and parameters.
                FormattingRuleSheet ruleSheet = FormattingRule == null ? null : FormattingRule.Owner;
                return ruleSheet == null ? null : ruleSheet.Report;
            }
        }
    }
}
