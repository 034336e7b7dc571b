/*
 * Fills the ribbon's toolbox page with one group per toolbox category. Each group holds a pointer
 * check item with a null Tag, followed by check items tagged with their ToolboxItem. Pressing an
 * item keeps the designer's selected toolbox item in step with it. OnActivated rebuilds the groups
 * and OnDeactivated clears them, and both then run UpdateToolboxVisibility to show or hide the
 * page. Pages are always looked up by type on the current ribbon, so no page reference is kept
 * between calls.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.Utils.Extensions;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.Native.Printing;
using DevExpress.XtraReports.UI;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraReports.UserDesigner.Extensions;
using DevExpress.XtraReports.Services;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.Toolbox;
using DevExpress.Utils.DragDrop;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class ToolboxRibbonPageController : ToolboxControllerBase {
		#region ToolboxController Members

		RibbonBarManager initialManager;
		ToolboxRibbonLogic toolboxLogic;

		/// <summary>
		/// Resolved on every access, so each page lookup runs against the ribbon that
		/// GetActualRibbon returns at that moment.
		/// </summary>
		RibbonControl Ribbon { get { return initialManager.Ribbon.GetActualRibbon(); } }

		RibbonPage GetDesignRibbonPage() {
			return Ribbon.GetPage((item) => item is XRDesignRibbonPage);
		}
		RibbonPage GetToolboxRibbonPage() {
			return Ribbon.GetPage((item) => item is XRToolboxRibbonPage);
		}
		
		/// <summary>
		/// Link selection and pressed-link tracking use the resolved ribbon's manager, not the
		/// manager passed to the constructor.
		/// </summary>
		protected override BarManager Manager { get { return Ribbon.Manager; } }
		public ToolboxRibbonPageController(BarManager manager)
			: base(manager) {
			// The cast throws InvalidCastException for a manager that is not a RibbonBarManager.
			// It must come before the subscription, because Ribbon reads this field.
			this.initialManager = (RibbonBarManager)manager;
			Ribbon.SelectedPageChanged += Ribbon_SelectedPageChanged;
		}
		public override void Dispose() {
			Ribbon.SelectedPageChanged -= Ribbon_SelectedPageChanged;
		}
		public override void OnActivated(XRDesignPanel panel) {
			base.OnActivated(panel);

			// Clearing first stops a repeated activation from adding a second set of category
			// groups to the page.
			ClearToolboxBarItems();
			CreateToolboxBarItems();
			if(toolboxLogic == null)
				toolboxLogic = new ToolboxRibbonLogic(Ribbon);

			UpdateToolboxVisibility();
		}
		public override void OnDeactivated(XRDesignPanel panel) {
			base.OnDeactivated(panel);
			// Moves off the toolbox page before the page is emptied and hidden, so the ribbon is
			// not left showing an empty page.
			if(Ribbon.SelectedPage is XRToolboxRibbonPage)
				Ribbon.SelectedPage = GetDesignRibbonPage();

			ClearToolboxBarItems();
			UpdateToolboxVisibility();
		}
		
		void ClearToolboxBarItems() {
			var page = GetToolboxRibbonPage();
			if(page == null)
				return;
			page.Groups.Clear();
		}
		void Ribbon_SelectedPageChanged(object sender, EventArgs e) {
			var pageWhichMustBeIgnored = GetToolboxRibbonPage();
			// Acts only when the toolbox page exists, is visible and is not the page now selected;
			// switching to it leaves the current pick alone.
			if(pageWhichMustBeIgnored != null && pageWhichMustBeIgnored.Visible && Ribbon.SelectedPage != pageWhichMustBeIgnored) {
				// Must run before the selection is cleared, because GetCurrentCursorItem finds the
				// pointer's group through the still-selected toolbox item.
				PressCursorBarItem(); 
				if(ToolboxService != null)
					ToolboxService.SetSelectedToolboxItem(null);
				if(this.Manager != null) {
					this.Manager.SelectLink(null);
				}
			}
		}
		protected override void Manager_PressedLinkChanged(object sender, HighlightedLinkChangedEventArgs e) {
			if(!AllowPickItem(e.Link))
				return;
			
			// AllowPickItem has already ensured this is a BarCheckItem on the toolbox page. A
			// pointer's null Tag selects no toolbox item.
			var barItem = (BarCheckItem)e.Link.Item;
			if(ToolboxService != null)
				ToolboxService.SetSelectedToolboxItem(barItem.Tag as ToolboxItem);

			if(toolboxLogic != null)
				toolboxLogic.PrepareDragData(e.Link);
		}
		protected override bool AllowPickItem(BarItemLink link) {
			if(link == null || !(link.Item is BarCheckItem))
				return false;
			var page = GetRibbonPageByLink(link);
			if(page == null)
				return false;
			return page == GetToolboxRibbonPage();
		}
		static RibbonPage GetRibbonPageByLink(BarItemLink barItemLink) {
			// Links outside a ribbon page group give null here, so they are never picked.
			var collection = barItemLink.LinkedObject as RibbonPageGroupItemLinkCollection;
			if(collection == null)
				return null;
			return collection.PageGroup.Page;
		}
		protected override void PressCursorBarItem() {
			BarCheckItem item = GetCurrentCursorItem();
			if(item != null)
				item.Checked = true;
		}
		BarCheckItem GetCurrentCursorItem() {
			var currentToolboxItem = ToolboxService != null ? ToolboxService.GetSelectedToolboxItem() : null;
			if(currentToolboxItem == null)
				return null;
			
			var page = GetToolboxRibbonPage();
			if(page == null)
				return null;

			var group = FindGroup(currentToolboxItem, page);
			if(group != null) {
				foreach(BarItemLink link in group.ItemLinks) {
					// The pointer is the only item in a group with a null Tag.
					if(link.Item.Tag == null)
						return link.Item as BarCheckItem;
				}
			}
			return null;
		}
		static RibbonPageGroup FindGroup(ToolboxItem item, RibbonPage page) {
			foreach(RibbonPageGroup group in page.Groups) {
				foreach(BarItemLink link in group.ItemLinks) {
					// Compared by reference, so it must be the same ToolboxItem instance that was
					// stored in Tag when the groups were built.
					if(link.Item.Tag == item)
						return group;
				}
			}
			return null;
		}

		#region UpdateToolboxVisibility
		public void UpdateToolboxVisibility() {
			RibbonPage page = GetToolboxRibbonPage();
			if(page == null)
				return;

			// With no groups, as after OnDeactivated, the page and its category stay hidden.
			// Otherwise they show only while the design or toolbox page is selected.
			if(page.Groups.Count > 0) { 
				page.Category.Visible = Ribbon.SelectedPage is XRDesignRibbonPage || Ribbon.SelectedPage is XRToolboxRibbonPage;
				page.Visible = page.Category.Visible;
			} else {
				page.Visible = page.Category.Visible = false;
			}
		}
		#endregion

		#region CreateToolboxBarItems
		void CreateToolboxBarItems() {
			var page = GetToolboxRibbonPage();
			if(page == null)
				return;

			var toolboxService = ToolboxService as XRToolboxService;
			if(toolboxService == null)
				return;
			var designerHost = GetService(typeof(IDesignerHost)) as IDesignerHost;
			if(designerHost == null)
				return;

			foreach(string categoryName in toolboxService.CategoryNames) {
				RibbonPageGroup group = new RibbonPageGroup(categoryName);
				group.ShowCaptionButton = false;
				page.Groups.Add(group);

				var cursorItem = new BarCheckItem() { Caption = ReportLocalizer.GetString(ReportStringId.UD_ToolboxSelectCursorItem) };
				cursorItem.AllowAllUp = true;
				// Only the first category's pointer starts checked.
				cursorItem.Checked = page.Groups.IndexOf(group) == 0;
				cursorItem.Tag = null;
				SetBarItemPointerImage(cursorItem, toolboxService);
				cursorItem.CheckedChanged += BarItem_CheckedChanged;
				// Every item on the page shares this group index, so checking one item unchecks
				// the others in all categories, not just its own group.
				cursorItem.GroupIndex = -1000;
				Ribbon.Items.Add(cursorItem);

				group.ItemLinks.Add(cursorItem);
				var toolBoxItems = toolboxService.GetToolboxItems(categoryName);
				var groupedItems = XRToolboxService.GroupItemsBySubCategory(toolBoxItems);
				for(int i = 0; i < groupedItems.Length; i++) {
					var subCategoryItems = groupedItems[i];
					for(int j = 0; j < subCategoryItems.Length; j++) {
						var toolBoxItem = subCategoryItems[j];
						var barItem = new BarCheckItem() {
							Caption = toolBoxItem is LocalizableToolboxItem ? ((LocalizableToolboxItem)toolBoxItem).DisplayName : toolBoxItem.DisplayName,
							AllowAllUp = true, Checked = false, Tag = toolBoxItem
						};
						SetBarItemImage(barItem, toolBoxItem, toolboxService);
						Ribbon.Items.Add(barItem);
						barItem.GroupIndex = -1000;
						barItem.CheckedChanged += BarItem_CheckedChanged;
						// Begins a new link group before the first item of each subcategory after
						// the first; for subcategories [a, b] and [c], only c starts one.
						var barItemLink = group.ItemLinks.Add(barItem, i != 0 && j == 0);
					}
				}
			}
		}
		void SetBarItemPointerImage(BarItem cursorItem, XRToolboxService toolboxService) {
			var iconImage = toolboxService.GetIconImage(typeof(Pointer), ImageSize.Size16);
			// An SVG icon is used on its own and no 32-pixel image is fetched; a raster icon sets
			// both the small and the large glyph.
			if(iconImage.IsSvg) {
				cursorItem.ImageUri.SvgImage = iconImage.SvgImage;
				return;
			}
			var largeIconImage = toolboxService.GetIconImage(typeof(Pointer), ImageSize.Size32);
			cursorItem.Glyph = iconImage.Image;
			cursorItem.LargeGlyph = largeIconImage.Image;
		}
		void SetBarItemImage(BarItem barItem, ToolboxItem item, XRToolboxService toolboxService) {
			var iconImage = toolboxService.GetIconImage(XRToolboxService.GetComponentType(item), ImageSize.Size16);
			if(iconImage.IsSvg) {
				barItem.ImageUri.SvgImage = iconImage.SvgImage;
				return;
			}
			var largeIconImage = toolboxService.GetIconImage(XRToolboxService.GetComponentType(item), ImageSize.Size32);
			barItem.Glyph = iconImage.Image;
			barItem.LargeGlyph = largeIconImage.Image;
		}
		void BarItem_CheckedChanged(object sender, ItemClickEventArgs e) {
			var checkItem = e.Item as BarCheckItem;
			// An item that becomes unchecked is set back to checked while no other item of its group
			// is checked, so the selected item stays checked and the items its group unchecks stay so.
			if(checkItem != null && !checkItem.Checked && !Ribbon.Items.OfType<BarCheckItem>().Any(item => item.GroupIndex == checkItem.GroupIndex && item.Checked))
				checkItem.Checked = true;

		}
		#endregion
		#endregion
	}
}
