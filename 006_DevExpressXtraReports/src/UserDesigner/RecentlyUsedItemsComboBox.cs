/*
 * A font edit repository item whose drop-down list uses regular 11.25-point Tahoma and which lets
 * callers add a font to its recent items.
 */
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraReports.UserDesigner {
	public class RecentlyUsedItemsComboBox : RepositoryItemFontEdit {
		public RecentlyUsedItemsComboBox()
			: base() {
			AppearanceDropDown.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point);
		}
		public void RememberRecentItem(string item) {
			this.StoreRecentItem(item);
		}
	}
}
