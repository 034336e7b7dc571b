/*
 * Builds SVG images from embedded resources. Each method composes a name from a category prefix, a
 * caller-supplied name or enum member name, and ".svg", then passes it with LocalResFinder's type
 * to ResourceImageHelper.CreateSvgImageFromResources. This class keeps no cache of its own.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.Design {
    public static class SvgImageLocator {
        /// <summary>
        /// Appended to every composed name. Each prefix below ends with a dot, so the caller's name
        /// slots in between prefix and suffix.
        /// </summary>
        static string SvgImageSuffix = ".svg";

        static string DockPanelSvgImagesResourcePath = "SvgImages.DockPanels.";
        static string GroupAndSortSvgImagesResourcePath = "SvgImages.GroupAndSort.";
        static string StyleRuleSheetEditorSvgImagesResourcePath = "SvgImages.StyleRuleSheetEditor.";
        static string TabPagesSvgImagesResourcePath = "SvgImages.TabPages.";
        static string ContextMenusSvgImagesResourcePath = "SvgImages.ContextMenus.";
        static string MiscSvgImagesResourcePath = "SvgImages.Misc.";
        static string ShapesSvgImagesResourcePath = "SvgImages.Shapes.";

        /// <summary>
        /// Uses a fixed resource name with no caller input.
        /// </summary>
        public static SvgImage GetBarDockPanelsListImage() {
            return ResourceImageHelper.CreateSvgImageFromResources("SvgImages.Designer.Windows" + SvgImageSuffix, typeof(LocalResFinder));
        }

        /// <summary>
        /// Enum ToString yields the member name, so renaming a DesignDockPanelType member changes
        /// the resource that is looked up.
        /// </summary>
        public static SvgImage GetDockPanelImage(DesignDockPanelType panelType) {
            return ResourceImageHelper.CreateSvgImageFromResources(DockPanelSvgImagesResourcePath + panelType.ToString() + SvgImageSuffix, typeof(LocalResFinder));
        }

        /// <summary>
        /// For example, buttonName "Add" gives "SvgImages.GroupAndSort.Add.svg"; the name is used
        /// verbatim, so its case and spelling must match the resource.
        /// </summary>
        public static SvgImage GetGroupAndSortButtonImage(string buttonName) {
            return ResourceImageHelper.CreateSvgImageFromResources(GroupAndSortSvgImagesResourcePath + buttonName + SvgImageSuffix, typeof(LocalResFinder));
        }

        public static SvgImage GetStyleRuleSheetEditorImage(string buttonName) {
            return ResourceImageHelper.CreateSvgImageFromResources(StyleRuleSheetEditorSvgImagesResourcePath + buttonName + SvgImageSuffix, typeof(LocalResFinder));
        }

        public static SvgImage GetTabPageImage(string command) {
            return ResourceImageHelper.CreateSvgImageFromResources(TabPagesSvgImagesResourcePath + command + SvgImageSuffix, typeof(LocalResFinder));
        }

        /// <summary>
        /// The prefix here is inline rather than a field: name "Font" gives
        /// "SvgImages.PropertyGrid.Font.svg".
        /// </summary>
        public static SvgImage GetPropertyGridImage(string name) {
            return ResourceImageHelper.CreateSvgImageFromResources("SvgImages.PropertyGrid." + name + SvgImageSuffix, typeof(LocalResFinder));
        }

        public static SvgImage GetContextMenuImage(string menuCommand) {
            return ResourceImageHelper.CreateSvgImageFromResources(ContextMenusSvgImagesResourcePath + menuCommand + SvgImageSuffix, typeof(LocalResFinder));
        }

        public static SvgImage GetMiscImage(string imageName) {
            return ResourceImageHelper.CreateSvgImageFromResources(MiscSvgImagesResourcePath + imageName + SvgImageSuffix, typeof(LocalResFinder));
        }

        /// <summary>
        /// As with the dock panels, the ShapeId member name becomes part of the path, so each shape
        /// needs a matching .svg resource under SvgImages.Shapes.
        /// </summary>
        public static SvgImage GetShapeImage(ShapeId shapeId) {
            return ResourceImageHelper.CreateSvgImageFromResources(ShapesSvgImagesResourcePath + shapeId.ToString() + SvgImageSuffix, typeof(LocalResFinder));
        }
    }
}
