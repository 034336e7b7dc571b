/*
 * Base form for the report expression editors; it adds a field list of report data to the general
 * expression editor. The constructor records the designer's root report, creates a hidden
 * field-name picker bound to the data source and data member the logic supplies, and subscribes to
 * the picker's events. Showing the parameters editor puts the picker in place of the parameter
 * display, and hiding it restores that display. Double-clicking a field inserts its escaped,
 * bracketed name at the caret. Focusing a node shows the node's description.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Browsing;
using DevExpress.Data.ExpressionEditor;
using DevExpress.Internal;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;
using DevExpress.XtraTreeList;
using System.Drawing;
using DevExpress.LookAndFeel.Design;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraReports.Design {
    public abstract class ReportsExpressionEditorForm : ExpressionEditorForm, IExpressionEditorWithParameters {
        PopupFieldNamePicker fieldListEditor;
        XtraReport report;
        bool useCalculatedFields;

        /// <summary>
        /// Casts the base logic object. Every form here creates logic derived from
        /// ReportsExpressionEditorLogic.
        /// </summary>
        ReportsExpressionEditorLogic ReportsExpressionEditorLogic { get { return (ReportsExpressionEditorLogic)fEditorLogic; } }
        /// <summary>
        /// useCalculatedFields is stored before InitializeFieldListEditor, which passes it to the
        /// picker. That method reads the logic, so fEditorLogic must already be set when the base
        /// constructor returns.
        /// </summary>
        protected ReportsExpressionEditorForm(object contextInstance, IDesignerHost designerHost, bool useCalculatedFields) : base(contextInstance, designerHost) {
            this.useCalculatedFields = useCalculatedFields;
            SetReport(designerHost);
            InitializeFieldListEditor();
            SubscribeEvents();
        }
        /// <summary>
        /// Left empty, so the base right-to-left layout step does nothing on this form.
        /// </summary>
        protected override void CalcRightToLeftLayout() {
        }
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
            // The null check in UnsubscribeEvents covers a picker that was never created.
            UnsubscribeEvents();
        }
        protected override void SetParentLookAndFeel() {
            DevExpress.LookAndFeel.DesignService.DesignLookAndFeelHelper.SetParentLookAndFeel(this, ServiceProvider);
        }
        void SetReport(IDesignerHost designerHost) {
            // report stays null when the root component is not an XtraReport.
            if(designerHost.RootComponent is XtraReport)
                report = (XtraReport)designerHost.RootComponent;
        }
        #region IExpressionEditorWithParameters
        ParameterCollection IExpressionEditorWithParameters.Parameters { get { return report.Parameters; } }
        /// <summary>
        /// The picker takes the parameters editor's bounds and is anchored on all four sides, so it
        /// resizes with the form. The regular parameter display is then hidden.
        /// </summary>
        void IExpressionEditorWithParameters.ShowParametersEditor() {
            fieldListEditor.Visible = true;
            fieldListEditor.Bounds = GetParametersEditorBounds();
            fieldListEditor.Anchor =AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            HideParameters();
        }
        void IExpressionEditorWithParameters.HideParametersEditor() {
            // Acts only while the picker is visible, so ShowParameters runs only when the picker
            // was taking its place.
            if(fieldListEditor != null && fieldListEditor.Visible) {
                fieldListEditor.Visible = false;
                ShowParameters();
            }
        }
        #endregion
        void InitializeFieldListEditor() {
            // The second DataContextOptions flag carries useCalculatedFields from the constructor.
            fieldListEditor = new ExpressionFieldNamePicker(new DataContextOptions(true, useCalculatedFields)) ;
            Controls.Add(fieldListEditor);
            fieldListEditor.AddNoneNode = false;
            // Stays hidden until ShowParametersEditor runs.
            fieldListEditor.Visible = false;
            fieldListEditor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;

            object ds = ReportsExpressionEditorLogic.GetEffectiveDataSource();
            string dataMember = ReportsExpressionEditorLogic.GetDataMember();

            // The picker is filled once here from the logic's data source and data member.
            fieldListEditor.Start(ServiceProvider, ds, dataMember, null, null);
        }
        void SubscribeEvents() {
            fieldListEditor.MouseDoubleClick += fieldListEditor_MouseDoubleClick;
            fieldListEditor.FocusedNodeChanged += fieldListEditor_FocusedNodeChanged;
        }
        void UnsubscribeEvents() {
            if(fieldListEditor != null) {
                fieldListEditor.MouseDoubleClick -= fieldListEditor_MouseDoubleClick;
                fieldListEditor.FocusedNodeChanged -= fieldListEditor_FocusedNodeChanged;
            }
        }
        void fieldListEditor_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            // The description comes from the newly focused node.
            SetDescription(ExpressionEditorFieldListDescriptionGenerator.GenerateDescription(e.Node));
        }

        void fieldListEditor_MouseDoubleClick(object sender, MouseEventArgs e) {
            // Right-button double-clicks insert nothing.
            if(e.Button == MouseButtons.Right) return;
            TreeListHitInfo hitInfo = fieldListEditor.CalcHitInfo(new Point(e.X, e.Y));
            // A click on empty space or on a data-source node inserts nothing, so only field nodes
            // add text.
            if (hitInfo.Node == null || hitInfo.Node is DataSourceListNode) return;
            // The caret position lets the helper build the name in context. The context instance
            // must implement IDisplayNamePropertyContainer, or the cast throws.
            string text = GetColumnNameToInsert(ExpressionMemoEdit.Text, ExpressionMemoEdit.SelectionStart, fieldListEditor.GetSelectedDataMember(), (IDisplayNamePropertyContainer)ContextInstance);
            fEditorLogic.InsertTextInExpressionMemo(text);
        }

        /// <summary>
        /// Builds the text to insert. A non-empty display name for the selected data member
        /// replaces the member path. FieldNameHelper then derives the field name from the current
        /// expression and caret position. The name is escaped for criteria syntax and wrapped in
        /// brackets.
        /// </summary>
        static string GetColumnNameToInsert(string expression, int position, string selectedDataMember, IDisplayNamePropertyContainer displayNameProvider) {
            string displayName = displayNameProvider.GetDisplayName(selectedDataMember);
            if(!string.IsNullOrEmpty(displayName)) selectedDataMember = displayName;
            var helper = new FieldNameHelper(expression);
            string fieldName = helper.GetFieldName(selectedDataMember, position);
            return MailMergeFieldInfo.WrapColumnInfoInBrackets(CriteriaFieldNameConverter.EscapeFieldName(fieldName));
        }
    }
}
