/*
 * Fills the paper-size gallery with eight fixed PaperKind items plus a More Paper Sizes button
 * that runs the Page Setup command. When the drop-down opens, it shows the report's current
 * PaperKind. Each item's Tag is its PaperKind, so descriptions can be rebuilt from the Tag
 * whenever the active report switches between metric and non-metric units. The button is created
 * in FillItems and is unhooked and disposed in Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.DocumentView;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.UserDesigner.Native {
	internal class PageSizeItemLogic : GallerySubItemLogic {
		bool isMetric;
		DevExpress.XtraBars.BarItem pageSetupBarItem;
		protected override int RowCount { get { return 8; } }
		public PageSizeItemLogic(CommandBarItem commandBarItem, DevExpress.XtraBars.Ribbon.RibbonControl ribbon) : base(commandBarItem, ribbon) { }
		/// <summary>
		/// Looks up the paper's dimensions and formats width and height through GetMarginSideDesc,
		/// passing the current unit flag and 100f. The results fill arguments {0} and {1} of the
		/// localized PageSize_Format string.
		/// </summary>
		public string GetPaperSizeDescription(PaperKind paperKind) {
			Size size = DevExpress.XtraPrinting.Native.PageSizeInfo.GetPageSize(paperKind);
			string width = PageMargin.GetMarginSideDesc(size.Width, isMetric, 100f);
			string height = PageMargin.GetMarginSideDesc(size.Height, isMetric, 100f);
			return string.Format(PreviewLocalizer.GetString(PreviewStringId.PageSize_Format), width, height);
		}
		GalleryItem CreatePaperKindItem(PaperKind kind) {
			// The caption is the raw enum name, for example "A4", and the image key is
			// "PaperKind_" plus that name. Unlike the margins gallery, this code sets no
			// SvgImageSize.
			var item = new GalleryItem() { Caption = kind.ToString(), Description = GetPaperSizeDescription(kind), Tag = kind };
			item.ImageOptions.SvgImage = PreviewItemHelper.GetSvgImage("PaperKind_" + kind.ToString());
			return item;
		}
		protected override void OnDesignPanelActivated(object sender, EventArgs e) {
			base.OnDesignPanelActivated(sender, e);
			// Only TenthsOfAMillimeter is treated as metric, and descriptions are rebuilt only
			// when that flag changes.
			bool metric = DesignPanel.Report.ReportUnit == ReportUnit.TenthsOfAMillimeter;
			if(isMetric != metric) {
				isMetric = metric;
				RefreshItemsDescriptions();
			}
		}
		private void RefreshItemsDescriptions() {
			foreach(GalleryItem item in Gallery.Groups[0].Items) {
				item.Description = GetPaperSizeDescription((PaperKind)item.Tag);
			}
		}
		protected override void FillItems() {
			// This order is the display order, and the eight kinds match the RowCount of 8.
			PaperKind[] paperKinds = new PaperKind[] { PaperKind.Letter, PaperKind.Tabloid, PaperKind.Legal, PaperKind.Executive, PaperKind.A3, PaperKind.A4, PaperKind.A5, PaperKind.A6 };
			foreach(PaperKind paperKind in paperKinds) {
				AddGallerySubItem(CreatePaperKindItem(paperKind));
			}
			AddMorePaperSizesItem();
		}
		void AddMorePaperSizesItem() {
			pageSetupBarItem = new BarButtonItem();
			if(pageSetupBarItem != null) {
				pageSetupBarItem.PaintStyle = BarItemPaintStyle.Caption;
				pageSetupBarItem.Caption = ReportLocalizer.GetString(ReportStringId.Ex_MorePaperSizes);
				pageSetupBarItem.ItemClick +=new ItemClickEventHandler(PageSetupBarItem_ItemClick);
				GalleryDropDown.ItemLinks.Add(pageSetupBarItem);
			}
		}
		private void PageSetupBarItem_ItemClick(object sender, ItemClickEventArgs e) {
			if(DesignPanel != null) {
				DesignPanel.ExecCommand(ReportCommand.PageSetup);
			}
		}
		protected override void OnBeforePopup(object sender, EventArgs e) {
			UpdateBarItemValueFromReport();
		}
		protected override object GetReportValue(XtraReport report) {
			return report.PaperKind;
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
