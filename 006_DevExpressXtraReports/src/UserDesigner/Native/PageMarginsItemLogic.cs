/*
 * Fills the page-margins gallery with four preset Margins values and a trailing Page Setup button.
 * It keeps each preset's size description in step with the report's unit. Each item's Tag holds
 * its Margins, which RefreshItemsDescriptions reads back when the active report switches between
 * metric and non-metric units. The button is created in FillItems, runs ReportCommand.PageSetup,
 * and is unhooked and disposed in Dispose.
 */
using System;
using System.Drawing.Design;
using System.Drawing.Printing;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.DocumentView;
using DevExpress.XtraPrinting.Preview.Native.Galleries;
using System.Drawing;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Localization;
namespace DevExpress.XtraReports.UserDesigner.Native {
	internal class PageMarginsItemLogic : GallerySubItemLogic {
		/// <summary>
		/// Starts false, so descriptions are first built in non-metric form. OnDesignPanelActivated
		/// changes it only when the report's unit differs.
		/// </summary>
		bool isMetric;
		DevExpress.XtraBars.BarItem pageSetupBarItem;
		protected override int RowCount { get { return 4; } }
		protected override System.Drawing.Size ImageSize { get { return new System.Drawing.Size(48, 48); } }
		/// <summary>
		/// Margins take left, right, top and bottom in hundredths of an inch. Normal is therefore
		/// one inch on every side, and Moderate is 0.75 inch left and right with one inch top and
		/// bottom. Item2 forms the svg image key, as in "PageMargins" + "Wide", and Item3 gives the
		/// localized caption.
		/// </summary>
		readonly Tuple<Margins, string, PreviewStringId>[] pageMargins = new [] {
			Tuple.Create(new Margins(100, 100, 100, 100), "Normal", PreviewStringId.PageMargins_Normal),
			Tuple.Create(new Margins(50, 50, 50, 50), "Narrow", PreviewStringId.PageMargins_Narrow),
			Tuple.Create(new Margins(75, 75, 100, 100), "Moderate", PreviewStringId.PageMargins_Moderate),
			Tuple.Create(new Margins(200, 200, 100, 100), "Wide", PreviewStringId.PageMargins_Wide),
		};
		public PageMarginsItemLogic(CommandBarItem commandBarItem, DevExpress.XtraBars.Ribbon.RibbonControl ribbon)
			: base(commandBarItem, ribbon) {
		}
		string GetMarginsDescription(Margins margins) {
			return PrintPreviewPageMarginsGalleryDropDown.GetMarginsDescription(new MarginsF(margins), isMetric);
		}
		GalleryItem CreateMarginItem(Tuple<Margins, string, PreviewStringId> pageMargin) {
			var item = new GalleryItem() {
				Caption = PreviewLocalizer.GetString(pageMargin.Item3),
				Description = GetMarginsDescription(pageMargin.Item1),
				Tag = pageMargin.Item1
			};
			item.ImageOptions.SvgImage = PreviewItemHelper.GetSvgImage("PageMargins" + pageMargin.Item2);
			item.ImageOptions.SvgImageSize = ImageSize;
			return item;
		}
		protected override void OnDesignPanelActivated(object sender, EventArgs e) {
			base.OnDesignPanelActivated(sender, e);
			// Only TenthsOfAMillimeter counts as metric; any other ReportUnit is described in
			// non-metric form.
			bool metric = DesignPanel.Report.ReportUnit == ReportUnit.TenthsOfAMillimeter;
			if(isMetric != metric) {
				isMetric = metric;
				RefreshItemsDescriptions();
			}
		}
		private void RefreshItemsDescriptions() {
			// Reads only the first gallery group, so it relies on the preset items sitting there.
			// The Page Setup button goes into the drop-down's item links rather than this group,
			// so each Tag visited here casts to Margins.
			foreach(GalleryItem item in Gallery.Groups[0].Items) {
				item.Description = GetMarginsDescription((Margins)item.Tag);
			}
		}
		protected override void FillItems() {
			foreach(var pageMargin in pageMargins) {
				AddGallerySubItem(CreateMarginItem(pageMargin));
			}
			AddCustomMarginsItem();
		}
		void AddCustomMarginsItem() {
			pageSetupBarItem = new BarButtonItem();
			if(pageSetupBarItem != null) {
				pageSetupBarItem.PaintStyle = BarItemPaintStyle.Caption;
				pageSetupBarItem.Caption = ReportLocalizer.GetString(ReportStringId.Ex_PageSetup);
				pageSetupBarItem.ItemClick +=new ItemClickEventHandler(PageSetupBarItem_ItemClick);
				GalleryDropDown.ItemLinks.Add(pageSetupBarItem);
			}
		}
		private void PageSetupBarItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			if(DesignPanel != null) {
				DesignPanel.ExecCommand(ReportCommand.PageSetup);
			}
		}
		public override void Dispose() {
			if(pageSetupBarItem != null) {
				pageSetupBarItem.ItemClick -= new ItemClickEventHandler(PageSetupBarItem_ItemClick);
				pageSetupBarItem.Dispose();
				pageSetupBarItem = null;
			}
			base.Dispose();
		}
	}
}
