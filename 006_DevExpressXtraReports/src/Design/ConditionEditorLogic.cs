/*
 * Shared logic for editors of boolean conditions on report data containers. It adds a variables
 * entry to the input-type list. It binds the field list to the container's effective data source
 * and effective data member. Validation first requires the text to be a boolean condition over
 * that data, the report's calculated fields and its parameters, and only then runs the base
 * validation. Subclasses provide the starting memo text and the owning report.
 */
using System.Text;

using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.UI;
using System.ComponentModel.Design;
using DevExpress.Internal;
using DevExpress.XtraReports.Localization;
using DevExpress.Data;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.Data.ExpressionEditor;

namespace DevExpress.XtraReports.Design {
    public abstract class ConditionEditorLogic : ReportsExpressionEditorLogic {
        /// <summary>
        /// May be null. Validation then builds the validator with null calculated fields and
        /// parameters.
        /// </summary>
        protected abstract XtraReport Report { get; }
        public ConditionEditorLogic(IExpressionEditorWithParameters editor, IDataContainerBase2 dataComponent) : base(editor, dataComponent) { }
        IDataContainerBase2 DataContainerComponent { get { return (IDataContainerBase2)contextInstance; } }
        protected override object[] GetListOfInputTypesObjects() {
            // Same order as for calculated fields, with Variables inserted before Parameters.
            return new object[] { editor.GetResourceString("Functions.Text"), editor.GetResourceString("Operators.Text"), editor.GetResourceString("Fields.Text"),
                editor.GetResourceString("Constants.Text"), editor.GetResourceString("Variables.Text"), editor.GetResourceString("Parameters.Text")};
        }
        protected override void ValidateExpressionEx(string expression) {
            var calculatedFields = Report == null ? null : Report.CalculatedFields;
            var parameters = Report == null ? null : Report.Parameters;
            var validator = new Native.ConditionBooleanTypeValidator(GetEffectiveDataSource(), GetDataMember(), calculatedFields, parameters);
            // A condition that does not pass the boolean check throws with the localized condition
            // message before the base check is reached.
            if(!validator.ValidateCondition(expression)) {
                throw new ExpressionValidationException(ReportLocalizer.GetString(ReportStringId.ExpressionValidation_ConditionExpression));
            }
            base.ValidateExpressionEx(expression);
        }
        internal override object GetEffectiveDataSource() {
            return DataContainerComponent.GetEffectiveDataSource();
        }
        internal override string GetDataMember() {
            // Asks the container for its effective data member, not its raw DataMember.
            return DataContainerComponent.GetEffectiveDataMember();
        }
    }
}
