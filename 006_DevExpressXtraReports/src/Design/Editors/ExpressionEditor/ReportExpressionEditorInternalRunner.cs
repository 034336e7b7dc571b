/*
 * Performs one expression-editing session. The stored expression is converted to its display-name
 * form and shown in the editor view. If the user confirms, the edited text is converted back to
 * real property names. All collaborators are supplied through the constructor, usually resolved
 * from the container set up by ReportExpressionEditorRunner.
 */
namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
	using DevExpress.Data.Controls.ExpressionEditor;
	using DevExpress.XtraReports.Native;
	using DevExpress.XtraReports.UserDesigner;

	public class ReportExpressionEditorInternalRunner {
		readonly IExpressionEditorView expressionEditorView;
		readonly ExpressionEditorContext expressionEditorContext;
		readonly IReportsExpressionDocumentationControlController controller;
		readonly IDisplayNamePropertyContainer displayNamePropertyContainer;
		readonly ReportExpressionEditorCustomizationService reportExpressionEditorCustomizationService;

        /// <summary>
        /// Only the customization service may be null; the other four arguments are checked by
        /// Guard.
        /// </summary>
        public ReportExpressionEditorInternalRunner(IExpressionEditorView expressionEditorView, ExpressionEditorContext expressionEditorContext, IReportsExpressionDocumentationControlController controller, IDisplayNamePropertyContainer displayNamePropertyContainer, ReportExpressionEditorCustomizationService reportExpressionEditorCustomizationService = null) {
			DevExpress.Utils.Guard.ArgumentNotNull(expressionEditorView, "expressionEditorView");
			DevExpress.Utils.Guard.ArgumentNotNull(expressionEditorContext, "expressionEditorContext");
			DevExpress.Utils.Guard.ArgumentNotNull(controller, "controller");
			DevExpress.Utils.Guard.ArgumentNotNull(displayNamePropertyContainer, "displayNamePropertyContainer");
			this.expressionEditorView = expressionEditorView;
			this.expressionEditorContext = expressionEditorContext;
			this.controller = controller;
			this.displayNamePropertyContainer = displayNamePropertyContainer;
			this.reportExpressionEditorCustomizationService = reportExpressionEditorCustomizationService;
		}
		public string Run(string expressionString) {
			if(reportExpressionEditorCustomizationService != null)
				reportExpressionEditorCustomizationService.BeforeRun(expressionString, expressionEditorView, expressionEditorContext);
			controller.Initialize();
			string realExpression;
			// If the display-name conversion throws, the raw expression is edited as is, so a
			// malformed expression can still be opened.
			try {
				realExpression = displayNamePropertyContainer.GetDisplayPropertyValue(expressionString);
			} catch {
				realExpression = expressionString;
			}
			// When the editor returns false, the caller's original string is returned unchanged,
			// not the converted display form.
			if(!ExpressionEditorUIHelper.RunExpressionEditor(ref realExpression, expressionEditorView, expressionEditorContext))
				return expressionString;
			// If the reverse conversion fails, the edited display-form text is returned as it
			// stands instead of throwing.
			try{
				return displayNamePropertyContainer.GetRealPropertyValue(realExpression);
			}
			catch{}
			return realExpression;
		}
	}
}
