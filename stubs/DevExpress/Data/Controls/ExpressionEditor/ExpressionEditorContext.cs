// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// What an expression editor edits against, and the validators it checks expressions with.
namespace DevExpress.Data.Controls.ExpressionEditor
{
    /// <summary>The context an expression editor works in.</summary>
    public class ExpressionEditorContext
    {
    }

    /// <summary>Gives the validator an expression editor checks an expression with (null: no check).</summary>
    public interface ICriteriaOperatorValidatorProvider
    {
        DevExpress.Data.Filtering.Helpers.ErrorsEvaluatorCriteriaValidator GetCriteriaOperatorValidator(ExpressionEditorContext context);
    }
}

namespace DevExpress.Data.Filtering.Helpers
{
    /// <summary>Checks a criteria expression and collects its errors.</summary>
    public class ErrorsEvaluatorCriteriaValidator
    {
    }
}
