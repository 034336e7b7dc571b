/*
 * Gives the designer ribbon's bar items their runtime behavior once initialization ends. Outside
 * design mode, EndInitCore starts the complex-items helper, routes page-group caption buttons to
 * designer commands, and gives the Save and New Report drop-down buttons their menus. Items are
 * located by ReportCommand through GetBarItemsByReportCommand, then filtered by button style or
 * item type. InitFontControls takes the font editors from the ribbon before the base logic runs.
 * InitZoomItem builds the zoom popup when it is missing and gives each zoom entry the current
 * ZoomService. Dispose releases both helpers, which also removes the caption handlers.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
	using System;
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
	using System.Linq;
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

	public class XRDesignRibbonItemsLogic : XRDesignItemsLogicBase {
		/// <summary>
		/// Created in the constructor, disposed and set to null in Dispose; ClearEditors forwards
		/// to it.
		/// </summary>
		DesignComplexItemsLogic complexItemsLogic;
		protected static void AddItemToMenu(PopupMenu menu, BarItem subItem) {
			AddItemToMenu(menu, subItem, false);
		}
		/// <summary>
		/// A null item is skipped, so a missing command gives a shorter menu rather than an error.
		/// </summary>
		private static void AddItemToMenu(PopupMenu menu, BarItem subItem, bool beginGroup) {
			if (subItem != null)
				menu.ItemLinks.Add(subItem, beginGroup);
		}
		/// <summary>
		/// Casts Manager to RibbonBarManager, so this getter throws InvalidCastException when the
		/// logic was built on another kind of BarManager.
		/// </summary>
		protected RibbonControl Ribbon { get { return ((RibbonBarManager)Manager).Ribbon.GetActualRibbon(); } }
		public XRDesignRibbonItemsLogic(BarManager manager, XRDesignRibbonController controller)
			: base(manager, controller) {
			complexItemsLogic = new DesignComplexItemsLogic(controller, this);
			pageGroupButtonsLogic = new PageGroupButtonsLogic(controller);
		}
		protected override void EndInitCore() {
			base.EndInitCore();
			// In design mode no handlers, popups or helper state are set up; only the base
			// EndInitCore runs.
			if(!Manager.IsDesignMode) {
				complexItemsLogic.Init();
				pageGroupButtonsLogic.Init(Ribbon);
				InitSubButtonsItems();
			}
		}
		/// <summary>
		/// Each editor is assigned only when the ribbon has one. Its Edit must be a
		/// RepositoryItemComboBox, or the cast throws. The base runs after the assignments so it
		/// sees them.
		/// </summary>
		protected override void InitFontControls() {
			BarEditItem fontNameEdit = XRDesignRibbonControllerConfiguratorBase.GetFontNameEditor(Manager);
			if (fontNameEdit != null) {
				FontNameEdit = fontNameEdit;
				FontNameBox = (RepositoryItemComboBox)fontNameEdit.Edit;
			}
			BarEditItem fontSizeEdit = XRDesignRibbonControllerConfiguratorBase.GetFontSizeEditor(Manager);
			if (fontSizeEdit != null) {
				FontSizeEdit = fontSizeEdit;
				FontSizeBox = (RepositoryItemComboBox)fontSizeEdit.Edit;
			}
			base.InitFontControls();
		}
		protected virtual void InitSubButtonsItems() {
			CreateItemSubmenu(ReportCommand.SaveFile, ReportCommand.SaveFileAs);
			CreateItemSubmenu(ReportCommand.NewReport, ReportCommand.NewReportWizard);
		}
		/// <summary>
		/// For example, with SaveFile and SaveFileAs: the DropDown-style SaveFile button gets a
		/// popup. The popup holds the Default-style SaveFile button, then the first SaveFileAs
		/// item. Without a DropDown-style primary button, nothing is created.
		/// </summary>
		private void CreateItemSubmenu(ReportCommand primaryCommand, ReportCommand secondaryCommand) {
			var primaryPopupItem = GetButtonByStyle(primaryCommand, BarButtonStyle.DropDown);
			if(primaryPopupItem != null) {
				PopupMenu popup = new PopupMenu();
				AddItemToMenu(popup, GetButtonByStyle(primaryCommand, BarButtonStyle.Default));
				AddItemToMenu(popup, GetBarItemsByReportCommand(secondaryCommand).FirstOrDefault());
				primaryPopupItem.DropDownControl = popup;
			}
		}
		/// <summary>
		/// A popup is built only when DropDownControl is null, so an existing one is kept. The loop
		/// then casts it to PopupMenu, so any other control type throws. Only
		/// ZoomRuntimeCommandBarItem and XRZoomBarEditItem links receive the ZoomService; other
		/// links are left as they are.
		/// </summary>
		protected override void InitZoomItem() {
			BarButtonItem zoomPopupItem = GetButtonByStyle(ReportCommand.Zoom, BarButtonStyle.DropDown);
			if(zoomPopupItem != null) {
				if(zoomPopupItem.DropDownControl == null) {
					CreateZoomItems(zoomPopupItem);
				}
				foreach(BarItemLink link in ((PopupMenu)zoomPopupItem.DropDownControl).ItemLinks) {
					if(link.Item is ZoomRuntimeCommandBarItem)
						((ZoomRuntimeCommandBarItem)link.Item).SetZoomService(this.ZoomService);
					else if(link.Item is XRZoomBarEditItem)
						((XRZoomBarEditItem)link.Item).SetZoomService(this.ZoomService);
				}
			}
		}
		/// <summary>
		/// Returns the first item in GetBarItemsByReportCommand order that is a BarButtonItem with
		/// the given style, or null when none matches.
		/// </summary>
		protected BarButtonItem GetButtonByStyle(ReportCommand command, BarButtonStyle style) {
			foreach(BarItem item in GetBarItemsByReportCommand(command)) {
				BarButtonItem buttonItem = item as BarButtonItem;
				if(buttonItem != null && buttonItem.ButtonStyle == style) {
					return buttonItem;
				}
			}
			return null;
		}
		/// <summary>
		/// Returns the first CommandGalleryBarItem for the command, or null.
		/// </summary>
		protected CommandGalleryBarItem GetRibbonGalleryItem(ReportCommand command) {
			foreach(BarItem item in GetBarItemsByReportCommand(command)) {
				CommandGalleryBarItem galleryItem = item as CommandGalleryBarItem;
				if(galleryItem != null) {
					return galleryItem;
				}
			}
			return null;
		}
		/// <summary>
		/// Adds one entry per predefined zoom percentage, in the service's order; only the entry
		/// for 100 gets a keyboard shortcut. The editable zoom box comes last, with beginGroup set
		/// to true.
		/// </summary>
		private void CreateZoomItems(BarButtonItem subMenuButtonItem) {
			PopupMenu popup = new PopupMenu();
			foreach(int value in ZoomService.PredefinedZoomFactorsInPercents) {
				BarItem barItem = new ZoomRuntimeCommandBarItem(value);
				if(value == 100)
					barItem.ItemShortcut = new BarShortcut(Keys.ShiftKey | Keys.Space | Keys.Control);
				AddItem(popup, barItem, false);
			}
			XRZoomBarEditItem editItem = new XRZoomBarEditItem();
			editItem.Caption = ReportLocalizer.GetString(ReportStringId.Designer_Ribbon_Zoom_Caption);
			PrintBarManagerConfigurator.AssignTextEditToZoomBarEditItem(Manager, editItem, new RepositoryItemTextEdit());
			AddItem(popup, editItem, true);
			subMenuButtonItem.DropDownControl = popup;
		}
		/// <summary>
		/// Each item is added to Manager.Items before it is linked into the menu.
		/// </summary>
		private void AddItem(PopupMenu menu, BarItem item, bool beginGroup) {
			Manager.Items.Add(item);
			AddItemToMenu(menu, item, beginGroup);
		}
		/// <summary>
		/// The null checks make a second Dispose call harmless; the base is disposed after both
		/// helpers.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(complexItemsLogic != null) {
					complexItemsLogic.Dispose();
					complexItemsLogic = null;
				}
				if(pageGroupButtonsLogic != null) {
					pageGroupButtonsLogic.Dispose();
					pageGroupButtonsLogic = null;
				}
			}
			base.Dispose(disposing);
		}
		PageGroupButtonsLogic pageGroupButtonsLogic;
		/// <summary>
		/// Routes the caption buttons of five known page groups to design panel commands. It keeps
		/// the groups so the handlers can be removed in Dispose.
		/// </summary>
		class PageGroupButtonsLogic : IDisposable {
			XRDesignRibbonController controller;
			RibbonPageGroup stylesGroup;
			RibbonPageGroup pageSetupGroup;
			RibbonPageGroup chartSeriesViewGroup;
			RibbonPageGroup chartAnnotationsGroup;
			RibbonPageGroup chartAppearanceGroup;
			public PageGroupButtonsLogic(XRDesignRibbonController controller) {
				this.controller = controller;
			}
			/// <summary>
			/// Styles is looked up on the home page, PageSetup on the page-setup page, and Series,
			/// Annotations and Appearance on the chart design context page. A group that is not
			/// found stays null and gets no handler.
			/// </summary>
			public void Init(RibbonControl ribbon) {
				stylesGroup = GetPageGroupByKind<XRHomeRibbonPage>(ribbon, XRDesignRibbonPageGroupKind.Styles);
				if(stylesGroup != null)
					stylesGroup.CaptionButtonClick += StylesGroup_CaptionButtonClick;
				pageSetupGroup = GetPageGroupByKind<XRPageRibbonPage>(ribbon, XRDesignRibbonPageGroupKind.PageSetup);
				if(pageSetupGroup != null)
					pageSetupGroup.CaptionButtonClick += PageSetupGroup_CaptionButtonClick;
				chartSeriesViewGroup = GetPageGroupByKind<XRChartDesignContextRibbonPage>(ribbon, XRDesignRibbonPageGroupKind.Series);
				if(chartSeriesViewGroup != null)
					chartSeriesViewGroup.CaptionButtonClick += ChartSeriesViewGroup_CaptionButtonClick;
				chartAnnotationsGroup = GetPageGroupByKind<XRChartDesignContextRibbonPage>(ribbon, XRDesignRibbonPageGroupKind.Annotations);
				if(chartAnnotationsGroup != null)
					chartAnnotationsGroup.CaptionButtonClick += ChartAnnotationsGroup_CaptionButtonClick;
				chartAppearanceGroup = GetPageGroupByKind<XRChartDesignContextRibbonPage>(ribbon, XRDesignRibbonPageGroupKind.Appearance);
				if(chartAppearanceGroup != null)
					chartAppearanceGroup.CaptionButtonClick += ChartAppearanceGroup_CaptionButtonClick;
			}
			void PageSetupGroup_CaptionButtonClick(object sender, RibbonPageGroupEventArgs e) {
				ExecCommand(ReportCommand.PageSetup);
			}
			void StylesGroup_CaptionButtonClick(object sender, RibbonPageGroupEventArgs e) {
				ExecCommand(ReportCommand.EditStyles);
			}
			void ChartSeriesViewGroup_CaptionButtonClick(object sender, RibbonPageGroupEventArgs e) {
				ExecCommand(ReportCommand.ChartEditSeries);
			}
			void ChartAnnotationsGroup_CaptionButtonClick(object sender, RibbonPageGroupEventArgs e) {
				ExecCommand(ReportCommand.ChartEditAnnotations);
			}
			void ChartAppearanceGroup_CaptionButtonClick(object sender, RibbonPageGroupEventArgs e) {
				ExecCommand(ReportCommand.ChartEditPalettes);
			}
			/// <summary>
			/// Does nothing while the controller has no XRDesignPanel.
			/// </summary>
			void ExecCommand(ReportCommand command) {
				if(controller.XRDesignPanel != null)
					controller.XRDesignPanel.ExecCommand(command);
			}
			/// <summary>
			/// Takes the first page of type T, then the first XRDesignRibbonPageGroup of the given
			/// kind on it. Returns null when either is missing.
			/// </summary>
			RibbonPageGroup GetPageGroupByKind<T>(RibbonControl ribbon, XRDesignRibbonPageGroupKind kind) {
				RibbonPage page = ribbon.GetPage(x => x is T);
				if(page != null) {
					foreach(RibbonPageGroup group in page.Groups.OfType<XRDesignRibbonPageGroup>()) {
						if(group is XRDesignRibbonPageGroup && ((XRDesignRibbonPageGroup)group).Kind == kind)
							return group;
					}
				}
				return null;
			}
			/// <summary>
			/// Unsubscribes only the groups that Init found and subscribed.
			/// </summary>
			public void Dispose() {
				if(stylesGroup != null)
					stylesGroup.CaptionButtonClick -= StylesGroup_CaptionButtonClick;
				if(pageSetupGroup != null)
					pageSetupGroup.CaptionButtonClick -= PageSetupGroup_CaptionButtonClick;
				if(chartSeriesViewGroup != null)
					chartSeriesViewGroup.CaptionButtonClick -= ChartSeriesViewGroup_CaptionButtonClick;
				if(chartAnnotationsGroup != null)
					chartAnnotationsGroup.CaptionButtonClick -= ChartAnnotationsGroup_CaptionButtonClick;
				if(chartAppearanceGroup != null)
					chartAppearanceGroup.CaptionButtonClick -= ChartAppearanceGroup_CaptionButtonClick;
			}
		}	
		/// <summary>
		/// This variant's toolbox controller works with bars only; the ribbon-with-toolbox subclass
		/// adds a ribbon page controller.
		/// </summary>
		protected override IToolboxController CreateToolboxController(BarManager manager) {
			return new ToolboxBarController(manager);
		}
		internal void ClearEditors() {
			complexItemsLogic.ClearEditors();
		}
	}
}
