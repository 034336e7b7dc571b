/*
 * Expression editor view that returns its ExpressionEditorInfo and can open the autocomplete
 * popup.
 */
namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    public interface IReportsExpressionEditorControlView {
        ExpressionEditorInfo GetExpressionEditorInfo();
        void ShowAutoCompletePopup();
    }
}
