/*
 * Limits the file name editor's open dialog to report style-sheet files with the repss extension.
 */
using DevExpress.Utils.CommonDialogs;
using DevExpress.XtraReports.Native;
namespace DevExpress.XtraReports.Design {
	public class StyleSheetFileNameEditor : FileNameEditor {
		protected override void InitializeDialog(IOpenFileDialog openFileDialog) {
			base.InitializeDialog(openFileDialog);
			openFileDialog.Filter = "StyleSheet files (*.repss)|*.repss";
		}
	}
}
