/*
 * Expression editor control that takes its documentation panel from a factory and uses
 * ReportExpressionEditorController. Through IReportsExpressionEditorControlView it exposes the
 * current text and caret and can open the autocomplete popup.
 */
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.DataAccess.UI.ExpressionEditor;
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    using DevExpress.XtraReports.Native.ExpressionEditor;

    [DXToolboxItem(false)]
    public class ReportsExpressionEditorControl : ExpressionEditorControl, IReportsExpressionEditorControlView {
        readonly Func<ExpressionDocumentationControl> expressionDocumentationControlFactory;
        public ReportsExpressionEditorControl(Func<ExpressionDocumentationControl> expressionDocumentationControlFactory) {
            this.expressionDocumentationControlFactory = expressionDocumentationControlFactory;
        }

        /// <summary>
        /// Runs after base creation, so these settings override the base split layout: neither
        /// panel is fixed or collapsible.
        /// </summary>
        protected override void OnCreateControl() {
            base.OnCreateControl();
            this.SplitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.SplitContainer.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.None;
        }

        /// <summary>
        /// The factory is invoked each time the base asks for a documentation control.
        /// </summary>
        protected override ExpressionDocumentationControl CreateDocumentationControl() {
            return expressionDocumentationControlFactory();
        }

        /// <summary>
        /// Returns a snapshot; later edits do not update the returned info.
        /// </summary>
        ExpressionEditorInfo IReportsExpressionEditorControlView.GetExpressionEditorInfo() {
            return new ExpressionEditorInfo(RichEdit.Text, RichEdit.CaretPosition);
        }

        protected override ExpressionEditorController CreateController() {
            return new ReportExpressionEditorController(RichEdit, AutoComplete, DocumentationControl, ToolTipController, Context);
        }

        /// <summary>
        /// Depends on Controller already being created by the base control.
        /// </summary>
        public void ShowAutoCompletePopup() {
            Controller.ShowIntelliSenseWindow();
        }
    }
}
