/*
 * Expression-editor logic for a calculated field. The memo starts with the field's Expression. The
 * input-type list offers functions, operators, fields, constants and parameters. The field list is
 * bound to the field's effective data source and its own DataMember. The base class holds the
 * edited object as contextInstance, and each use casts it back to CalculatedField.
 */
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.UI;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.Parameters;
using DevExpress.Data.ExpressionEditor;

namespace DevExpress.XtraReports.Design {
    public class CalculatedFieldExpressionEditorLogic : ReportsExpressionEditorLogic {
        public CalculatedFieldExpressionEditorLogic(IExpressionEditorWithParameters editor, CalculatedField calculatedField) : base(editor, calculatedField) {
        }
        CalculatedField CalculatedField { get { return (CalculatedField)contextInstance; } }
        protected override object[] GetListOfInputTypesObjects() {
            // The array order is the order of the entries in the input-type list. There is no
            // variables entry, unlike ConditionEditorLogic.
            return new object[] { editor.GetResourceString("Functions.Text"), editor.GetResourceString("Operators.Text"), editor.GetResourceString("Fields.Text"), 
                editor.GetResourceString("Constants.Text"), editor.GetResourceString("Parameters.Text")};
        }
        protected override string GetExpressionMemoEditText() {
            return CalculatedField.Expression;
        }
        internal override object GetEffectiveDataSource() {
            return ((DataContainerComponent)CalculatedField).GetEffectiveDataSource();
        }
        /// <summary>
        /// Uses the DataMember set on the field itself, not the effective data member that
        /// ConditionEditorLogic asks for.
        /// </summary>
        internal override string GetDataMember() {
            return ((DataContainerComponent)CalculatedField).DataMember;
        }
    }
}
