/*
 * Controller contract for the expression documentation control, with only an Initialize call.
 */
namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    public interface IReportsExpressionDocumentationControlController {
        void Initialize();
    }
}
