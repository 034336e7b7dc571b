/*
 * Adds a Scripts item and a Scripts page group to a ribbon that was built without them.
 * NeedsUpdating checks the ribbon's bar manager for an item bound to ReportCommand.ShowScriptsTab.
 * The updater reuses the legacy configurator but overrides item creation so that only the scripts
 * item is made. It also overrides page-group creation so the group goes onto an existing design
 * page instead of a new one. CreateScriptGroup links the item stored by CreateScriptItem, so that
 * item has to exist first.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
	using System.Windows.Forms;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraRichEdit.Model;
	using DevExpress.XtraRichEdit;
	using DevExpress.XtraPivotGrid.Localization;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.Exceptions;
	using DevExpress.XtraReports.Design;
	using DevExpress.XtraReports.Localization;
	using DevExpress.XtraBars.ApplicationMenu;
	using DevExpress.XtraBars;
	using DevExpress.Data.Helpers;
	using DevExpress.XtraReports.Native;
	using DevExpress.XtraReports.Web;
	using DevExpress.XtraPrinting.Preview.Native;
	using DevExpress.XtraReports.Services;
	using DevExpress.XtraLayout.Utils;
	using DevExpress.Utils;
	using DevExpress.Utils.Paint;
	using DevExpress.Utils.Win.Hook;
	using DevExpress.Utils.DirectXPaint;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraPrinting.Export.Pdf;
	using DevExpress.XtraPrinting.Export;
	using DevExpress.XtraLayout;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraBars.Docking;
	using DevExpress.XtraReports.UI.Native;
	using DevExpress.XtraReports.TemplateDesign;
	using DevExpress.XtraReports.Templates;
	using DevExpress.XtraPivotGrid;
	using DevExpress.XtraBars.Helpers;

	public class LegacyScriptsRibbonUpdater : LegacyXRDesignRibbonControllerConfigurator {
		/// <summary>
		/// Returns false for a null ribbon or manager, so nothing is updated. It also returns false
		/// as soon as one item carries ShowScriptsTab. It returns true otherwise, including when
		/// the manager has no items.
		/// </summary>
		public static bool NeedsUpdating(RibbonControl ribbonControl) {
			if (ribbonControl == null || ribbonControl.Manager == null)
				return false;
			foreach(BarItem item in ribbonControl.Manager.Items) {
				// Items that do not implement ISupportReportCommand are skipped.
				ISupportReportCommand commandSupport = item as ISupportReportCommand;
				if(commandSupport != null && commandSupport.Command == ReportCommand.ShowScriptsTab)
					return false;
			}
			return true;
		}
		public LegacyScriptsRibbonUpdater(RibbonControl ribbonControl, RibbonStatusBar statusBar)
			: base(ribbonControl, statusBar) {
		}
		protected override void CreateItems() {
			CreateScriptItem();
		}
		protected override void CreatePageGroups() {
			// Only the first XRDesignRibbonPage gets the Scripts group; the break stops a second
			// copy on later design pages. If the ribbon has no such page, no group is added.
			foreach(RibbonPage page in ribbonControl.Pages) {
				if(page is XRDesignRibbonPage) {
					CreateScriptGroup(page);
					break;
				}
			}
		}
	}
}
