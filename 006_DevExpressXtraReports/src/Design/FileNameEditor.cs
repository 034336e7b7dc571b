/*
 * Opens a modal open-file dialog and returns the chosen path, or the old value when the dialog is
 * not confirmed with OK. The dialog is created once per editor instance and InitializeDialog runs
 * only at that moment, so subclasses set their filters a single time.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.Utils.CommonDialogs;

namespace DevExpress.XtraReports.Design {
	public class FileNameEditor : UITypeEditor {
		IOpenFileDialog openFileDialog;
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			if(openFileDialog == null) {
				openFileDialog = DialogCreator.CreateOpenFileDialog();
				InitializeDialog(openFileDialog);
			}
			DialogResult res = DialogRunner.ShowDialog(openFileDialog, provider);
			if(res != DialogResult.OK)
				return value;
			return openFileDialog.FileName;
		}
		protected virtual void InitializeDialog(IOpenFileDialog openFileDialog) {
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext typeDescriptorContext) {
			return UITypeEditorEditStyle.Modal;
		}
	}
}
