/*
 * Builds a menu of the designer's dock panels instead of toolbars, with its own icon. While the
 * list is filled, an assigned DockManager briefly replaces the bar manager's own, so the base list
 * is built from it. Each link is then hidden if its panel is hidden for end users, and it takes
 * the panel's icon.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Native;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraReports.UserDesigner {
	[ToolboxItem(false)]
	public class BarDockPanelsListItem : XRBarToolbarsListItem {
		/// <summary>
		/// Image source for indexed panel icons: the assigned DockManager when there is one,
		/// otherwise the bar manager's dock manager.
		/// </summary>
		XRDesignDockManager XRDesignDockManager { get { return DockManager != null ? DockManager : Manager.DockManager as XRDesignDockManager; } }
		public XRDesignDockManager DockManager { get; set; }
		public BarDockPanelsListItem() {
			ShowDockPanels = true;
			ShowToolbars = false;
			ShowCustomizationItem = false;
			UpdateItemImage();
		}
		void UpdateItemImage() {
			if(DefaultSvgSetting.GetAllowDefaultSvgImages()) {
				ImageOptions.DefaultSvgImage = DesignerItemHelper.GetSvgImage("Windows");
			} else {
				if(ImageOptions.Image == null)
					ImageOptions.Image = DesignerItemHelper.GetImage("Windows");
				if(ImageOptions.LargeImage == null)
					ImageOptions.LargeImage = DesignerItemHelper.GetLargeImage("Windows");
			}
		}
		protected override void OnGetItemData() {
			DevExpress.XtraBars.Docking.DockManager savedDockManager = null;
			if(DockManager != null) {
				// The swap is undone in the finally block, so the bar manager gets its own dock
				// manager back even if building the list throws.
				savedDockManager = Manager.DockManager;
				Manager.DockManager = DockManager;
			}
			try {
				base.OnGetItemData();
			}
			finally {
				if(DockManager != null) {
					Manager.DockManager = savedDockManager;
				}
			}
			foreach(BarItemLink link in ItemLinks) {
				DockPanel dockPanel = link.Item.Tag as DockPanel;
				if(dockPanel != null) {
					if(dockPanel is TypedDesignDockPanel) {
						link.Visible = ((TypedDesignDockPanel)dockPanel).EUDVisibility != EUDVisibility.Hidden;
					}
					// Icon precedence is the panel's SVG, then its ImageIndex when that is inside
					// the images range, then its Image. If the panel has none of these, the item's
					// Glyph is left unchanged.
					if(dockPanel.ImageOptions.DefaultSvgImage != null)
						link.Item.ImageOptions.DefaultSvgImage = dockPanel.ImageOptions.DefaultSvgImage;
					else if(dockPanel.ImageIndex >= 0 && dockPanel.ImageIndex < this.XRDesignDockManager.Images.Count)
						link.Item.Glyph = this.XRDesignDockManager.Images[dockPanel.ImageIndex];
					else if(dockPanel.Image != null)
						link.Item.Glyph = dockPanel.Image;
				}
			}
		}
		internal void UpdateDefaultImages(bool isSvgAllowed) {
			if(isSvgAllowed) {
				if(ImageOptions.DefaultSvgImage == null) {
					SvgImage image = SvgImageLocator.GetBarDockPanelsListImage();
					if(image != null)
						ImageOptions.DefaultSvgImage = image;
				}
			}
			else
				ImageOptions.DefaultSvgImage = null;
		}
	}
}
