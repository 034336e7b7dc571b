/*
 * Base logic for ribbon gallery items bound to a report command. Init calls the subclass's
 * FillItems, and clicking an item runs the command with that item's Tag. Setting the bar item's
 * value checks the first item whose Tag equals it and scrolls it into view, or unchecks every item
 * when none matches. The dropdown version of the gallery is set to sync with the in-ribbon one,
 * with no filter and no group captions, and its rows and columns are sized to hold every item of
 * the first group.
 */
using System;
using System.Drawing.Imaging;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	internal abstract class GalleryItemLogic : CommandBarItemLogicBase {
		protected abstract void FillItems();
		protected CommandGalleryBarItem GalleryBarItem { get { return (CommandGalleryBarItem)this.BarItem; } }
		protected override ReportCommand Command { get { return GalleryBarItem.Command; } }
		protected override bool UseComponentChangedLogic { get { return true; } }
		protected override bool UseSelectionChangedLogic { get { return true; } }
		protected InRibbonGallery Gallery { get { return GalleryBarItem.Gallery; } }
		public GalleryItemLogic(CommandGalleryBarItem galleryBarItem)
			: base(galleryBarItem) {
			galleryBarItem.GalleryInitDropDownGallery += GalleryBarItem_GalleryInitDropDownGallery;
			galleryBarItem.GalleryItemClick += GalleryBarItem_GalleryItemClick;
		}
		void GalleryBarItem_GalleryInitDropDownGallery(object sender, InplaceGalleryEventArgs e) {
			InDropDownGallery gallery = e.PopupGallery;
			gallery.AllowFilter = false;
			gallery.ShowGroupCaption = false;
			gallery.SynchWithInRibbonGallery = true;
			gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Auto;
			InitDropDownGalleryRowsAndCols(gallery);
		}
		void InitDropDownGalleryRowsAndCols(InDropDownGallery gallery) {
			gallery.ColumnCount = GetPopupGalleryColumnCount();
			// Rows are rounded up so every item fits: 10 items in 4 columns give 3 rows.
			gallery.RowCount = (int)Math.Ceiling((double)gallery.Groups[0].Items.Count / gallery.ColumnCount);
		}
		/// <summary>
		/// Uses the column count the ribbon link actually shows, so the popup matches the ribbon
		/// layout; when no link is found it falls back to the gallery's configured ColumnCount.
		/// </summary>
		protected virtual int GetPopupGalleryColumnCount() {
			RibbonGalleryBarItemLink itemLink = GetCurrentItemLink();
			if(itemLink == null)
				return this.Gallery.ColumnCount;
			return itemLink.GalleryInfo.RealColCount;
		}
		private RibbonGalleryBarItemLink GetCurrentItemLink() {
			// Walks every page, group and link of the ribbon and returns the first link to this
			// item; if that link is not a RibbonGalleryBarItemLink, the result is null.
			RibbonControl ribbon = (RibbonControl)((RibbonBarManager)BarItem.Manager).Ribbon;
			foreach(RibbonPage page in ribbon.TotalPageCategory.Pages)
				foreach(RibbonPageGroup group in page.Groups)
					foreach(BarItemLink link in group.ItemLinks)
						if(link.Item == GalleryBarItem)
							return link as RibbonGalleryBarItemLink;
			return null;
		}
		void GalleryBarItem_GalleryItemClick(object sender, GalleryItemClickEventArgs e) {
			// The item's Tag is the value the command receives.
			ExecCommand(e.Item.Tag);
		}
		public override void Init() {
			FillItems();
		}
		protected void SelectGalleryItemWithTag(object tag) {
			// With no groups nothing changes; otherwise the first item whose Tag matches by Equals
			// is checked and made visible, and if none matches every item is unchecked.
			if(Gallery.Groups.Count > 0) {
				foreach(GalleryItemGroup group in Gallery.Groups)
					foreach(GalleryItem item in group.Items)
						if(object.Equals(item.Tag, tag)) {
							item.Checked = true;
							GalleryBarItem.MakeVisible(item);
							return;
						}
				UncheckAllItems();
			}
		}
		private void UncheckAllItems() {
			foreach(GalleryItemGroup group in Gallery.Groups)
				foreach(GalleryItem item in group.Items)
					item.Checked = false;
		}
		protected override void ResetBarItemValue() {
			UncheckAllItems();
		}
		protected override void SetBarItemValue(object value) {
			SelectGalleryItemWithTag(value);
		}
		public override void Dispose() {
			GalleryBarItem.GalleryInitDropDownGallery -= GalleryBarItem_GalleryInitDropDownGallery;
			GalleryBarItem.GalleryItemClick -= GalleryBarItem_GalleryItemClick;
			base.Dispose();
		}
	}
}
