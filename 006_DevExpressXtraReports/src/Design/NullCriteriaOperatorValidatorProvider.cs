/*
 * Supplies no expression validation: the provider always returns null instead of a validator,
 * whatever the context.
 */
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
namespace DevExpress.XtraReports.Design {
	public class NullCriteriaOperatorValidatorProvider : ICriteriaOperatorValidatorProvider {
		public ErrorsEvaluatorCriteriaValidator GetCriteriaOperatorValidator(ExpressionEditorContext context) {
			return null;
		}
	}
}
