/*
 * Loads PNG images from embedded resources using the same naming scheme as SvgImageLocator. Each
 * method joins an "Images." category prefix, the caller's name or enum member name, and ".png",
 * and loads the result through ResourceImageHelper.CreateImageFromResources relative to
 * LocalResFinder's type.
 */
using DevExpress.Utils;
using DevExpress.XtraReports.UserDesigner;
using System.Drawing;

namespace DevExpress.XtraReports.Design {
	public static class ImageLocator {
        static string ImageSuffix = ".png";
        static string DockPanelImagesResourcePath = "Images.DockPanels.";
        static string GroupAndSortImagesResourcePath = "Images.GroupAndSort.";
        static string StyleRuleSheetEditorImagesResourcePath = "Images.StyleRuleSheetEditor.";
        static string TabPagesImagesResourcePath = "Images.TabPages.";
        static string ContextMenusImagesResourcePath = "Images.ContextMenus.";
        static string MiscImagesResourcePath = "Images.Misc.";

		/// <summary>
		/// The enum member name forms the path; a member named Fields would map to
		/// "Images.DockPanels.Fields.png".
		/// </summary>
		public static Image GetDockPanelImage(DesignDockPanelType panelType) {
			return ResourceImageHelper.CreateImageFromResources(DockPanelImagesResourcePath + panelType.ToString() + ImageSuffix, typeof(LocalResFinder));
		}

		public static Image GetGroupAndSortButtonImage(string buttonName) {
			return ResourceImageHelper.CreateImageFromResources(GroupAndSortImagesResourcePath + buttonName + ImageSuffix, typeof(LocalResFinder));
		}

        public static Image GetStyleRuleSheetEditorImage(string buttonName) {
            return ResourceImageHelper.CreateImageFromResources(StyleRuleSheetEditorImagesResourcePath + buttonName + ImageSuffix, typeof(LocalResFinder));
        }

        public static Image GetTabPageImage(string command) {
            return ResourceImageHelper.CreateImageFromResources(TabPagesImagesResourcePath + command + ImageSuffix, typeof(LocalResFinder));
        }

        public static Image GetContextMenuImage(string menuCommand) {
            return ResourceImageHelper.CreateImageFromResources(ContextMenusImagesResourcePath + menuCommand + ImageSuffix, typeof(LocalResFinder));
        }

		/// <summary>
		/// XRBitmaps caches the band-caption images it gets here and casts them to Bitmap, so those
		/// resources must load as Bitmap.
		/// </summary>
		public static Image GetMiscImage(string imageName) {
			return ResourceImageHelper.CreateImageFromResources(MiscImagesResourcePath + imageName + ImageSuffix, typeof(LocalResFinder));
		}
	}
}
