// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The type editor that edits an expression in an ExpressionEditorForm.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.XtraEditors.Design
{
    public abstract class ExpressionEditorBase : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.Modal;

        /// <summary>Shows the form for the edited object; the form's expression when the user accepts it.</summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context?.Instance == null || provider == null) return value;
            using (ExpressionEditorForm form = CreateForm(context.Instance, provider.GetService(typeof(IDesignerHost)) as IDesignerHost, value))
            {
                var editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                DialogResult result = editorService != null ? editorService.ShowDialog(form) : form.ShowDialog();
                return result == DialogResult.OK ? form.Expression : value;
            }
        }

        protected virtual ExpressionEditorForm CreateForm(object instance, IDesignerHost designerHost, object value) => new ExpressionEditorFormEx(instance, designerHost);
    }
}
