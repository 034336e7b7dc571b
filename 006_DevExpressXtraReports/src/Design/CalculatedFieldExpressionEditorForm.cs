/*
 * Expression editor form for a calculated field. Its caption comes from the Expression.Text
 * resource, and its field list shows calculated fields. It is driven by
 * CalculatedFieldExpressionEditorLogic built on the same field.
 */
using DevExpress.XtraEditors.Design;
using DevExpress.Data.ExpressionEditor;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;
using DevExpress.Internal;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.Design {
    public class CalculatedFieldExpressionEditorForm : ReportsExpressionEditorForm {
        protected override string CaptionName { get { return "Expression.Text"; } }
        /// <summary>
        /// Passing true makes the field list include calculated fields.
        /// </summary>
        public CalculatedFieldExpressionEditorForm(CalculatedField contextInstance, IDesignerHost designerHost) : base(contextInstance, designerHost, true) {
        }
        protected override ExpressionEditorLogic CreateExpressionEditorLogic() {
            return new CalculatedFieldExpressionEditorLogic(this, (CalculatedField)ContextInstance);
        }
    }
}
