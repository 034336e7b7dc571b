/*
 * Connects the documentation panel to the expression text editor. On construction it subscribes to
 * the view's DataMemberInserting; Initialize forwards the stored DataPair to the view. The handler
 * rewrites each inserted member. Parameter syntax is left alone. Field-picker inserts become
 * display names, or display property values in ExpressionsAdvanced mode. Report-item inserts are
 * kept as given. The name is then adjusted to the editor text at the caret and normalized.
 */
using DevExpress.Data.Browsing;
using DevExpress.Utils;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    public class ReportsExpressionDocumentationControlController : IReportsExpressionDocumentationControlController {
        readonly IReportsExpressionDocumentationControlView view;
        readonly DataPair dataPair;
        readonly IReportsExpressionEditorControlView reportsExpressionEditorControlView;
        readonly IDisplayNamePropertyContainer displayNamePropertyContainer;
        readonly IDataBindingService dataBindingService;

        public ReportsExpressionDocumentationControlController(
            IReportsExpressionDocumentationControlView view,
            DataPair dataPair,
            IReportsExpressionEditorControlView reportsExpressionEditorControlView,
            IDisplayNamePropertyContainer displayNamePropertyContainer,
            IDataBindingService dataBindingService) {
            // All five dependencies are required; a null argument fails here rather than later in
            // the handler.
            Guard.ArgumentNotNull(view, "view");
            Guard.ArgumentNotNull(dataPair, "dataPair");
            Guard.ArgumentNotNull(reportsExpressionEditorControlView, "reportsExpressionEditorControlView");
            Guard.ArgumentNotNull(displayNamePropertyContainer, "displayNamePropertyContainer");
            Guard.ArgumentNotNull(dataBindingService, "dataBindingService");
            this.view = view;
            this.dataPair = dataPair;
            this.reportsExpressionEditorControlView = reportsExpressionEditorControlView;
            this.displayNamePropertyContainer = displayNamePropertyContainer;
            this.dataBindingService = dataBindingService;
            view.DataMemberInserting += View_DataMemberInserting;
        }

        public void Initialize() {
            view.Initialize(dataPair);
        }

        /// <summary>
        /// Writing e.DataMember back is how this handler changes what the view inserts.
        /// </summary>
        void View_DataMemberInserting(object sender, DataMemberInsertingEventArgs e) {
            string dataMember = e.DataMember;
            // Returning early leaves e.DataMember exactly as the view supplied it.
            if(ExpressionBindingHelper.IsParameterSyntax(dataMember)) {
                return;
            }
            string name;
            if (!e.IsHandler) {
                name = dataBindingService.Mode == DataBindingMode.ExpressionsAdvanced
                    ? displayNamePropertyContainer.GetDisplayPropertyValue(dataMember)
                    : displayNamePropertyContainer.GetDisplayName(dataMember);
            } else {
                name = dataMember;
            }
            // Current text and caret position let FieldNameHelper shape the name for the spot
            // where it will be inserted.
            var expressionEditor = reportsExpressionEditorControlView.GetExpressionEditorInfo();
            var fieldNameHelper = new FieldNameHelper(expressionEditor.Text);
            var fieldName = fieldNameHelper.GetFieldName(name, expressionEditor.CaretPosition);
            string normalizedName = ExpressionBindingHelper.NormalizeDataMember(fieldName);
            e.DataMember = normalizedName;
        }
    }
}
