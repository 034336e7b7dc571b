// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The expression editor dialog (the editor control above OK/Cancel) and the controller that puts the
// documentation's picked entries into the edited text.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Native.ExpressionEditor;

namespace DevExpress.DataAccess.UI.ExpressionEditor
{
    public class ExpressionEditorView : XtraForm, IExpressionEditorView
    {
        protected readonly ExpressionEditorControl expressionEditor;

        public ExpressionEditorView(UserLookAndFeel lookAndFeel, ExpressionEditorControl expressionEditor)
        {
            this.expressionEditor = expressionEditor;
            if (lookAndFeel != null) LookAndFeel.ParentLookAndFeel = lookAndFeel;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK" };
            ok.Click += (s, e) => { if (ValidateExpression()) DialogResult = DialogResult.OK; };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            expressionEditor.Dock = DockStyle.Fill;
            Controls.Add(expressionEditor);
            Controls.Add(buttons);
            CancelButton = cancel;
            Size = new Size(640, 480);
        }

        internal string Expression { get => expressionEditor.Expression; set => expressionEditor.Expression = value; }
        internal ExpressionEditorContext Context { set => expressionEditor.Context = value; }

        public virtual void Start() => ShowDialog();

        /// <summary>Whether OK may close the dialog; the stand-in has no expression parser, so any text passes.</summary>
        protected virtual bool ValidateExpression() => true;

        protected void Warning(string message) =>
            XtraMessageBox.Show(LookAndFeel, this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public class ExpressionEditorController
    {
        private readonly ExpressionRichEdit richEdit;

        public ExpressionEditorController(ExpressionRichEdit richEdit, ListBox autoComplete, ExpressionDocumentationControl documentationControl, ToolTipController toolTipController, ExpressionEditorContext context)
        {
            this.richEdit = richEdit;
            documentationControl.ElementSelected += (s, e) => InsertText(e.Text);
        }

        /// <summary>Opens the completion list; the stand-in has no completion list, so nothing opens.</summary>
        public void ShowIntelliSenseWindow() { }

        private void InsertText(string text)
        {
            int start = richEdit.SelectionStart;
            richEdit.SelectedText = text;
            richEdit.SelectionStart = start + (text ?? string.Empty).Length;
            richEdit.Focus();
        }
    }
}
