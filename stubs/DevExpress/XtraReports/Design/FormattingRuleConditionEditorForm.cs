// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The legacy condition editor of a formatting rule, driven by FormattingRuleConditionEditorLogic.
using System.ComponentModel.Design;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    public class FormattingRuleConditionEditorForm : ReportsExpressionEditorForm
    {
        public FormattingRuleConditionEditorForm(FormattingRule formattingRule, IDesignerHost designerHost) : base(formattingRule, designerHost, true) { }
        protected override string CaptionName => "Condition.Text";
        protected override ExpressionEditorLogic CreateExpressionEditorLogic() => new FormattingRuleConditionEditorLogic(this, (FormattingRule)ContextInstance);
    }
}
