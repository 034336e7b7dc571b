// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The suite's common dialogs over the Windows Forms ones.
using System;
using System.Windows.Forms;

namespace DevExpress.Utils.CommonDialogs
{
    public interface ICommonDialog : IDisposable
    {
        DialogResult ShowDialog(IWin32Window owner);
    }

    public interface IOpenFileDialog : ICommonDialog
    {
        string FileName { get; set; }
        string Filter { get; set; }
        int FilterIndex { get; set; }
    }

    public static class DialogCreator
    {
        public static IOpenFileDialog CreateOpenFileDialog() => new OpenFileDialogWrapper();
        public static ISaveFileDialog CreateSaveFileDialog() => SaveFileDialogCreator.Create();

        sealed class OpenFileDialogWrapper : IOpenFileDialog
        {
            readonly OpenFileDialog dialog = new OpenFileDialog();
            public string FileName { get => dialog.FileName; set => dialog.FileName = value; }
            public string Filter { get => dialog.Filter; set => dialog.Filter = value; }
            public int FilterIndex { get => dialog.FilterIndex; set => dialog.FilterIndex = value; }
            public DialogResult ShowDialog(IWin32Window owner) => dialog.ShowDialog(owner);
            public void Dispose() => dialog.Dispose();
        }
    }
}
