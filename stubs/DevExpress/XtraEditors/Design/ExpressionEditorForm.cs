// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The expression editor dialog: a memo with the expression, a parameters area, a description line and
// OK/Cancel; its logic object supplies the starting text and validates the text on OK.
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.ExpressionEditor;

namespace DevExpress.XtraEditors.Design
{
    public abstract class ExpressionEditorForm : XtraForm, IExpressionEditor
    {
        private readonly Panel parametersPanel = new Panel { Dock = DockStyle.Right, Width = 200 };
        private readonly Label descriptionLabel = new Label { Dock = DockStyle.Bottom, Height = 40 };
        protected ExpressionEditorLogic fEditorLogic;

        protected ExpressionEditorForm(object contextInstance, IDesignerHost designerHost)
        {
            ContextInstance = contextInstance;
            ServiceProvider = designerHost;
            ExpressionMemoEdit = new MemoEdit { Dock = DockStyle.Fill };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK" };
            ok.Click += (s, e) => OnOkClick();
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(ExpressionMemoEdit);
            Controls.Add(parametersPanel);
            Controls.Add(descriptionLabel);
            Controls.Add(buttons);
            CancelButton = cancel;
            Size = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            if (designerHost != null) SetParentLookAndFeel();
            fEditorLogic = CreateExpressionEditorLogic();
            Text = GetResourceString(CaptionName);
            ExpressionMemoEdit.Text = fEditorLogic?.GetInitialText() ?? string.Empty;
            CalcRightToLeftLayout();
        }

        protected object ContextInstance { get; }
        protected IServiceProvider ServiceProvider { get; }
        protected MemoEdit ExpressionMemoEdit { get; }
        /// <summary>The expression the dialog ended with.</summary>
        public string Expression => ExpressionMemoEdit.Text;

        protected abstract string CaptionName { get; }
        protected abstract ExpressionEditorLogic CreateExpressionEditorLogic();

        /// <summary>The text for a resource id; the stand-in carries no resources, so the id itself.</summary>
        public virtual string GetResourceString(string stringId) => stringId;

        /// <summary>Mirrors the layout for right-to-left forms.</summary>
        protected virtual void CalcRightToLeftLayout()
        {
            if (RightToLeft == RightToLeft.Yes) parametersPanel.Dock = DockStyle.Left;
        }

        protected virtual void SetParentLookAndFeel() { }

        protected Rectangle GetParametersEditorBounds() => parametersPanel.Bounds;
        protected void HideParameters() => parametersPanel.Visible = false;
        protected void ShowParameters() => parametersPanel.Visible = true;
        protected void SetDescription(string description) => descriptionLabel.Text = description;

        internal void InsertText(string text)
        {
            int start = ExpressionMemoEdit.SelectionStart;
            ExpressionMemoEdit.SelectedText = text;
            ExpressionMemoEdit.SelectionStart = start + (text ?? string.Empty).Length;
            ExpressionMemoEdit.Focus();
        }

        private void OnOkClick()
        {
            try
            {
                fEditorLogic?.Validate(ExpressionMemoEdit.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>The expression editor dialog on its own, with no edited object.</summary>
    public class ExpressionEditorFormEx : ExpressionEditorForm
    {
        public ExpressionEditorFormEx(object contextInstance, IDesignerHost designerHost) : base(contextInstance, designerHost) { }
        protected override string CaptionName => "Expression.Text";
        protected override ExpressionEditorLogic CreateExpressionEditorLogic() => new ExpressionEditorLogic(this, ContextInstance);
    }

    /// <summary>What an expression editor offers and checks for one kind of edited object.</summary>
    public class ExpressionEditorLogic
    {
        protected readonly IExpressionEditor editor;
        protected readonly object contextInstance;

        public ExpressionEditorLogic(IExpressionEditor editor, object contextInstance)
        {
            this.editor = editor;
            this.contextInstance = contextInstance;
        }

        /// <summary>The entries of the input-type list (functions, operators, fields...).</summary>
        protected virtual object[] GetListOfInputTypesObjects() => new object[0];
        /// <summary>The text the memo starts with.</summary>
        protected virtual string GetExpressionMemoEditText() => string.Empty;
        /// <summary>Throws when the expression is not acceptable.</summary>
        protected virtual void ValidateExpressionEx(string expression) { }

        internal string GetInitialText() => GetExpressionMemoEditText();
        internal void Validate(string expression) => ValidateExpressionEx(expression);

        public void InsertTextInExpressionMemo(string text) => (editor as ExpressionEditorForm)?.InsertText(text);
    }
}
