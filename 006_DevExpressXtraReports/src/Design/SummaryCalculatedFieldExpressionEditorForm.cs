/*
 * Expression editor form for a summary calculated field. It keeps the calculated-field form's
 * caption and its field list with calculated fields. It swaps in logic that reads the summary
 * field's Expression.
 */
using DevExpress.XtraEditors.Design;
using DevExpress.Data.ExpressionEditor;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;
using DevExpress.Internal;

namespace DevExpress.XtraReports.Design {
    public class SummaryCalculatedFieldExpressionEditorForm : CalculatedFieldExpressionEditorForm {
        public SummaryCalculatedFieldExpressionEditorForm(CalculatedField contextInstance, IDesignerHost designerHost) : base(contextInstance, designerHost) {
        }
        protected override ExpressionEditorLogic CreateExpressionEditorLogic() {
            return new SummaryCalculatedFieldExpressionEditorLogic(this, (CalculatedField)ContextInstance);
        }
    }
}
