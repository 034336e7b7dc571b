/*
 * Dialog form that hosts the report expression editor and is shown modally through
 * IWindowsFormsEditorService. The caption comes from ExpressionEditorSettings, and the dialog is
 * centered on its parent. Before the base validation runs, it checks that display names in the
 * expression can be converted to real names. If they cannot, it shows a warning and rejects the
 * expression.
 */
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    using Keys = System.Windows.Forms.Keys;

    [DXToolboxItem(false)]
    public class ReportsExpressionEditorView : ExpressionEditorView {
        readonly IWindowsFormsEditorService formsService;
        readonly IDisplayNamePropertyContainer displayNamePropertyContainer;

        /// <summary>
        /// Only formsService is checked for null; expressionEditorSettings is dereferenced
        /// directly.
        /// </summary>
        public ReportsExpressionEditorView(IWindowsFormsEditorService formsService, UserLookAndFeel lookAndFeel, ExpressionEditorControl expressionEditor, IDisplayNamePropertyContainer displayNamePropertyContainer, ExpressionEditorSettings expressionEditorSettings) : base(lookAndFeel, expressionEditor) {
            Guard.ArgumentNotNull(formsService, "formsService");
            this.formsService = formsService;
            this.displayNamePropertyContainer = displayNamePropertyContainer;
            this.Text = expressionEditorSettings.Caption;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public override void Start() {
            formsService.ShowDialog(this);
        }

        /// <summary>
        /// The warning text is the localized message format filled with an empty argument and then
        /// trimmed at the end. Returning false skips the base validation.
        /// </summary>
        protected override bool ValidateExpression() {
            string expression = expressionEditor.Expression;
            if(!CanConvertDisplayToRealNames(expression)) {
                string localizedStringFormat = Localizer.Active.GetLocalizedString(StringId.XtraMessageBoxWarningText);
                string parameterDescription = string.Format(localizedStringFormat, "").TrimEnd();
                Warning(parameterDescription);
                return false;
            }
            return base.ValidateExpression();
        }

        /// <summary>
        /// Any exception from the conversion counts as failure, and the converted value itself is
        /// discarded.
        /// </summary>
        bool CanConvertDisplayToRealNames(string expression) {
            try {
                displayNamePropertyContainer.GetRealPropertyValue(expression);
                return true;
            } catch {
                return false;
            }
        }
    }
}
