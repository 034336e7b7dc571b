/*
 * Limits the file name editor's open dialog to files with the xml extension.
 */
using DevExpress.Utils.CommonDialogs;

namespace DevExpress.XtraReports.Design {
	public class XmlFileNameEditor : FileNameEditor {
		protected override void InitializeDialog(IOpenFileDialog openFileDialog) {
			base.InitializeDialog(openFileDialog);
			openFileDialog.Filter = "XML files (*.xml)|*.xml";
		}
	}
}
