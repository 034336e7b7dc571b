/*
 * A combo box repository item that behaves like its base but is kept out of the toolbox and off
 * the design surface.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;
using DevExpress.Utils.Design;
using DevExpress.Utils;

namespace DevExpress.XtraReports.UserDesigner {
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class DesignRepositoryItemComboBox : RepositoryItemComboBox {
		public DesignRepositoryItemComboBox() : base() {
		}
	}
}
