// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    public static class DialogRunner
    {
        public static DialogResult ShowDialog(Form form, IWin32Window owner) => form.ShowDialog(owner);
        public static DialogResult ShowDialog(Form form, System.IServiceProvider provider) => form.ShowDialog(provider.GetOwnerWindow());
        public static DialogResult ShowDialog(CommonDialog dialog) => dialog.ShowDialog();
        public static DialogResult ShowDialog(DevExpress.Utils.CommonDialogs.ICommonDialog dialog, System.IServiceProvider provider) =>
            dialog.ShowDialog(provider.GetOwnerWindow());
    }

    /// <summary>The report's style sheet editor; the stand-in dialog is empty.</summary>
    public class StyleSheetEditorForm : DevExpress.XtraEditors.XtraForm
    {
        public StyleSheetEditorForm(XtraReport report, IDesignerHost host) { Text = report?.Name; }
        public StyleSheetEditorForm(XtraReport report, System.IServiceProvider provider) { Text = report?.Name; }
    }

    /// <summary>The report's formatting rule sheet editor; the stand-in dialog is empty.</summary>
    public class FormattingRuleSheetEditorForm : DevExpress.XtraEditors.XtraForm
    {
        public FormattingRuleSheetEditorForm(XtraReport report, System.IServiceProvider provider) { Text = report?.Name; }
    }
}
