// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The save-file dialog over the Windows Forms one, and showing a common dialog with no owner.
using System.Windows.Forms;

namespace DevExpress.Utils.CommonDialogs
{
    public interface ISaveFileDialog : ICommonDialog
    {
        string FileName { get; set; }
        string Filter { get; set; }
    }

    public static class SaveFileDialogCreator
    {
        public static ISaveFileDialog Create() => new SaveFileDialogWrapper();

        sealed class SaveFileDialogWrapper : ISaveFileDialog
        {
            readonly SaveFileDialog dialog = new SaveFileDialog();
            public string FileName { get => dialog.FileName; set => dialog.FileName = value; }
            public string Filter { get => dialog.Filter; set => dialog.Filter = value; }
            public DialogResult ShowDialog(IWin32Window owner) => dialog.ShowDialog(owner);
            public void Dispose() => dialog.Dispose();
        }
    }

    public static class CommonDialogExtensions
    {
        public static DialogResult ShowDialog(this ICommonDialog dialog) => dialog.ShowDialog(null);
    }
}
