/*
 * Editor form for a summary calculated field's condition. Its caption comes from the
 * Condition.Text resource, and its field list includes calculated fields. Its logic casts the
 * context instance to SummaryCalculatedField, so the form must be opened on one.
 */
using System.ComponentModel.Design;

using DevExpress.Data.ExpressionEditor;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using DevExpress.Internal;

namespace DevExpress.XtraReports.Design {
    public class SummaryCalculatedFieldConditionForm : ReportsExpressionEditorForm {
        protected override string CaptionName { get { return "Condition.Text"; } }
        /// <summary>
        /// Passing true makes the field list include calculated fields.
        /// </summary>
        public SummaryCalculatedFieldConditionForm(object contextInstance, IDesignerHost designerHost) : base(contextInstance, designerHost, true) { }
        protected override ExpressionEditorLogic CreateExpressionEditorLogic() {
            return new SummaryCalculatedFieldConditionLogic(this, (SummaryCalculatedField)ContextInstance);
        }
    }
}
