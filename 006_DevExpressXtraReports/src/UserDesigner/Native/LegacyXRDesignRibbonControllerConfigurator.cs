/*
 * Builds the classic designer ribbon. CreateItems creates bar items for layout, formatting, main,
 * edit, zoom, font, windows, scripts and HTML navigation, then shortcuts and the application menu.
 * CreatePageGroups adds one XRDesignRibbonPage with report, edit, font, alignment,
 * size-and-layout, zoom, view and scripts groups, plus a toolbox page inside a hidden page
 * category. CreatePageGroups assigns the designPage field before the private group builders read
 * it. The scriptItem field is shared by CreateScriptItem and CreateScriptGroup, which
 * LegacyScriptsRibbonUpdater also calls.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.Data.Helpers;
	using DevExpress.Utils;
	using DevExpress.Utils.DirectXPaint;
	using DevExpress.Utils.Paint;
	using DevExpress.Utils.Svg;
	using DevExpress.Utils.Win.Hook;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.ApplicationMenu;
	using DevExpress.XtraBars.Docking;
	using DevExpress.XtraBars.Helpers;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraLayout;
	using DevExpress.XtraLayout.Utils;
	using DevExpress.XtraPivotGrid.Localization;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraPrinting.Export;
	using DevExpress.XtraPrinting.Export.Pdf;
	using DevExpress.XtraPrinting.Preview.Native;
	using DevExpress.XtraReports.Design;
	using DevExpress.XtraReports.Exceptions;
	using DevExpress.XtraReports.Localization;
	using DevExpress.XtraReports.Native;
	using DevExpress.XtraReports.Services;
	using DevExpress.XtraReports.TemplateDesign;
	using DevExpress.XtraReports.Templates;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.Web;
	using DevExpress.XtraTreeList;

	public class LegacyXRDesignRibbonControllerConfigurator : XRDesignRibbonControllerConfiguratorBase {
		/// <summary>
		/// Built with a null ribbon and status bar. The code here uses it only for LocalizeStrings
		/// and for the RibbonPrefix of the script caption key.
		/// </summary>
		static LegacyXRDesignRibbonControllerConfigurator defaultInstance = new LegacyXRDesignRibbonControllerConfigurator(null, null);
		/// <summary>
		/// Null until CreatePageGroups runs. The edit, font, alignment and size-and-layout builders
		/// read this field instead of taking a page argument.
		/// </summary>
		RibbonPage designPage;
		
		/// <summary>
		/// The new keyword hides the inherited static member. It hands the shared default instance
		/// to the two-argument overload, so strings can be localized without a live configurator.
		/// </summary>
		internal static new void LocalizeStrings(RibbonControl ribbonControl) {
			LocalizeStrings(defaultInstance, ribbonControl);
		}
		/// <summary>
		/// Stays null until CreateScriptItem runs; CreateScriptGroup links whatever value it holds
		/// at that moment.
		/// </summary>
		ScriptsCommandBarItem scriptItem;
		public LegacyXRDesignRibbonControllerConfigurator(RibbonControl ribbonControl, RibbonStatusBar ribbonStatusBar)
			: base(ribbonControl, ribbonStatusBar) {
		}
		/// <summary>
		/// Does not call base.CreateItems, so this list is the full set of items this configurator
		/// creates.
		/// </summary>
		protected override void CreateItems() {
			CreateLayoutBarItems();
			CreateFormattingBarItems();
			CreateMainBarItems();
			CreateEditItems();
			CreateZoomItems();
			CreateFontItems();
			CreateWindowsItem();
			CreateScriptItem();
			CreateHtmlItems();
			AssignShortcuts();
			CreateApplicationMenu();

		}
		protected void CreateScriptItem() {
			scriptItem = new ScriptsCommandBarItem();
			// The key is RibbonPrefix of the shared default instance followed by
			// "Scripts_Caption". It is the same for every configurator instance.
			scriptItem.Caption = GetLocalizedString(defaultInstance.RibbonPrefix + "Scripts_Caption");
			AddBarItem(scriptItem);
		}
		private void CreateEditItems() {
			AddBarItems(new ReportCommand[] { 
				ReportCommand.Cut, ReportCommand.Copy, ReportCommand.Paste,
				ReportCommand.Undo, ReportCommand.Redo});
		}
		private void CreateHtmlItems() {
			AddBarItems(new ReportCommand[] { ReportCommand.HtmlBackward, ReportCommand.HtmlForward,
											   ReportCommand.HtmlHome, ReportCommand.HtmlRefresh, ReportCommand.HtmlFind});
		}
		protected override void CreatePageGroups() {
			// The page is assigned and added before the group builders run, because they take it
			// from the field.
			designPage = CreateRibbonPage(typeof(XRDesignRibbonPage));
			ribbonControl.Pages.Add(designPage);
			CreateReportGroup(designPage);
			CreateEditGroup();
			CreateFontGroup();
			CreateAlignmentGroup();
			CreateSizeAndLayoutGroup();
			CreateZoomGroup(designPage);
			CreateViewGroup(designPage);
			CreateScriptGroup(designPage);
			// The toolbox page is not added to ribbonControl.Pages directly. It lives in a page
			// category that starts hidden.
			RibbonPage toolboxPage = CreateRibbonPage(typeof(XRToolboxRibbonPage));
			RibbonPageCategory toolboxPageCategory = CreateRibbonPageCategory(typeof(XRToolboxPageCategory));
			toolboxPageCategory.Visible = false;
			ribbonControl.PageCategories.Add(toolboxPageCategory);
			toolboxPageCategory.Pages.Add(toolboxPage);
		}
		private void CreateFontGroup() {
			RibbonPageGroup fontGroup = CreatePageGroup(designPage, XRDesignRibbonPageGroupKind.Font);
			// The font group has this order: font name editor, then a back/fore color pair, then
			// the size editor, then bold/italic/underline, then four justify buttons.
			AddLink(fontGroup.ItemLinks, fontNameEditItem, false, true);
			AddButtonGroup(fontGroup, new ReportCommand[] { ReportCommand.BackColor,
															ReportCommand.ForeColor });
			AddLink(fontGroup.ItemLinks, fontSizeEditItem, false, true);
			AddButtonGroup(fontGroup, new ReportCommand[] { ReportCommand.FontBold, ReportCommand.FontItalic,
															ReportCommand.FontUnderline });
			AddButtonGroup(fontGroup, new ReportCommand[] { ReportCommand.JustifyLeft,
															ReportCommand.JustifyCenter,
															ReportCommand.JustifyRight,
															ReportCommand.JustifyJustify });			
		}
		private void CreateEditGroup() {
			RibbonPageGroup editGroup = CreatePageGroup(designPage, XRDesignRibbonPageGroupKind.Edit);
			AddLinks(editGroup, new ReportCommand[] { ReportCommand.Cut, 
													   ReportCommand.Copy,
													   ReportCommand.Paste });
			AddLink(editGroup, ReportCommand.Undo, true);
			AddLink(editGroup, ReportCommand.Redo, false);			
		}
		private void CreateAlignmentGroup() {
			RibbonPageGroup alignGroup = CreatePageGroup(designPage, XRDesignRibbonPageGroupKind.Alignment);
			AddButtonGroup(alignGroup, new ReportCommand[] { ReportCommand.AlignToGrid,
															 ReportCommand.AlignLeft,
															 ReportCommand.AlignVerticalCenters,
															 ReportCommand.AlignRight });
			AddButtonGroup(alignGroup, new ReportCommand[] { ReportCommand.AlignTop,
															 ReportCommand.AlignHorizontalCenters,
															 ReportCommand.AlignBottom });
		}
		private void CreateSizeAndLayoutGroup() {
			RibbonPageGroup sizeLayoutGroup = CreatePageGroup(designPage, XRDesignRibbonPageGroupKind.SizeAndLayout);
			AddButtonGroup(sizeLayoutGroup, new ReportCommand[] { ReportCommand.SizeToGrid,
																  ReportCommand.SizeToControlWidth,
																  ReportCommand.SizeToControlHeight,
																  ReportCommand.SizeToControl });
			AddButtonGroup(sizeLayoutGroup, new ReportCommand[] { ReportCommand.HorizSpaceMakeEqual,
																  ReportCommand.HorizSpaceIncrease,
																  ReportCommand.HorizSpaceDecrease,
																  ReportCommand.HorizSpaceConcatenate });
			AddButtonGroup(sizeLayoutGroup, new ReportCommand[] { ReportCommand.VertSpaceMakeEqual,
																  ReportCommand.VertSpaceIncrease,
																  ReportCommand.VertSpaceDecrease,
																  ReportCommand.VertSpaceConcatenate });
			AddButtonGroup(sizeLayoutGroup, new ReportCommand[] { 
				ReportCommand.CenterHorizontally, ReportCommand.CenterVertically,
				ReportCommand.BringToFront, ReportCommand.SendToBack });			
		}
		/// <summary>
		/// Protected and parameterized so LegacyScriptsRibbonUpdater can place the group on a page
		/// that already exists.
		/// </summary>
		protected void CreateScriptGroup(RibbonPage page) {
			RibbonPageGroup scriptsGroup = CreatePageGroup(page, XRDesignRibbonPageGroupKind.Scripts);
			AddLink(scriptsGroup.ItemLinks, scriptItem);
		}
	}
}
