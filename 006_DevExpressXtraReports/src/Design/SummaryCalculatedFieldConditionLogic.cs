/*
 * Condition editor logic for a summary calculated field's Condition. It takes the report from the
 * field itself. It uses the field's own DataMember instead of the effective data member. It
 * accepts an empty or whitespace condition without running any check.
 */
using System.ComponentModel.Design;

using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    class SummaryCalculatedFieldConditionLogic : ConditionEditorLogic {
        public SummaryCalculatedFieldConditionLogic(IExpressionEditorWithParameters editor, SummaryCalculatedField calculatedField) : base(editor, calculatedField) {
        }
        SummaryCalculatedField SummaryCalculatedField { get { return (SummaryCalculatedField)contextInstance; } }
        protected override string GetExpressionMemoEditText() {
            return SummaryCalculatedField.Condition;
        }
        internal override string GetDataMember() {
            // Overrides the effective data member used by ConditionEditorLogic with the member set
            // on the field.
            return ((DataContainerComponent)SummaryCalculatedField).DataMember;
        }
        protected override void ValidateExpressionEx(string expression) {
            // A blank condition returns here, so it never reaches the boolean validator or the
            // base validation.
            if(string.IsNullOrWhiteSpace(expression))
                return;
            base.ValidateExpressionEx(expression);
        }
        protected override XtraReport Report { get { return ((CalculatedField)SummaryCalculatedField).Report; } }
    }
}
