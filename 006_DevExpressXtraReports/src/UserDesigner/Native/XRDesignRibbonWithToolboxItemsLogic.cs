/*
 * Ribbon items logic whose toolbox is served by both a ribbon page and bars. It overrides
 * CreateToolboxController to return an AggregatedToolboxController that wraps a
 * ToolboxRibbonPageController and a ToolboxBarController on the same manager. The constructor
 * takes a RibbonBarManager, which matches the cast in the inherited Ribbon property.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
	using System.Windows.Forms;
	using DevExpress.Utils;
	using DevExpress.Utils.Paint;
	using DevExpress.Utils.Svg;
	using DevExpress.Utils.Win;
	using DevExpress.XtraBars;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraRichEdit;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraBars.Localization;
	using DevExpress.XtraBars.Docking;
	using DevExpress.XtraPrinting.Preview.Native;
	using DevExpress.XtraReports.Design;
	using DevExpress.XtraPrinting.Preview;
	using DevExpress.XtraPivotGrid.Localization;
	using DevExpress.XtraReports.Localization;
	using DevExpress.XtraReports.Services;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraLayout.Customization;
	using DevExpress.XtraBars.ViewInfo;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraBars.Commands;
	using DevExpress.XtraEditors.ViewInfo;
	using DevExpress.XtraBars.StandaloneBarDockControl;
	using DevExpress.XtraReports.Templates;
	using DevExpress.XtraReports.TemplateDesign;
	using DevExpress.XtraReports.UI.Native;
	using DevExpress.XtraPivotGrid;
	using DevExpress.XtraRichEdit.Menu;
	using DevExpress.XtraEditors.Popup;

	public class XRDesignRibbonWithToolboxItemsLogic : XRDesignRibbonItemsLogic {
		public XRDesignRibbonWithToolboxItemsLogic(RibbonBarManager manager, XRDesignRibbonController controller)
			: base(manager, controller) {
		}
		/// <summary>
		/// The ribbon page controller comes first in the array and the bar controller second; both
		/// receive the same manager.
		/// </summary>
		protected override IToolboxController CreateToolboxController(BarManager manager) {
			return new AggregatedToolboxController(new ToolboxControllerBase[] {
				new ToolboxRibbonPageController(manager),
				new ToolboxBarController(manager) });
		}
	}
}
