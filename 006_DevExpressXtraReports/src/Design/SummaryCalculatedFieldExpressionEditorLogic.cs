/*
 * Calculated-field expression logic for a summary calculated field. Only the starting memo text
 * changes: it is read from the SummaryCalculatedField's Expression.
 */
using DevExpress.XtraEditors.Design;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    public class SummaryCalculatedFieldExpressionEditorLogic : CalculatedFieldExpressionEditorLogic {
        protected override string GetExpressionMemoEditText() {
            return ((SummaryCalculatedField)contextInstance).Expression;
        }
        public SummaryCalculatedFieldExpressionEditorLogic(IExpressionEditorWithParameters editor, CalculatedField calculatedField) : base(editor, calculatedField) {
        }
    }
}
