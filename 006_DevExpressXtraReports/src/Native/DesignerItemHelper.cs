/*
 * Builds manifest resource names for designer icons and loads them from the assembly that contains
 * this class. Plain names map to a PNG path or an SVG path. Large PNGs add a suffix before the
 * extension, and sub-item SVGs sit in a nested folder. Ribbon group kinds first pass through a
 * fixed table that picks the icon name. Every method is stateless and shares only the constant
 * path prefixes and that table.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraReports.UserDesigner;
namespace DevExpress.XtraReports.Native {
    public static class DesignerItemHelper {
        private const string LargeImageSuffix = "Large";
        private const string ImagesResourcePath = "DevExpress.XtraReports.Images.Designer.";
        private const string SvgImagesResourcePath = "DevExpress.XtraReports.SvgImages.Designer.";
        /// <summary>
        /// Maps each ribbon group kind to the base name of its icon. Several kinds share one name:
        /// SizeAndLayout and Layout both use SizeToControl, and Theme and Behavior both use
        /// Nothing. A kind missing here cannot be looked up, so a new group kind needs an entry
        /// before its image is requested.
        /// </summary>
        static readonly Dictionary<XRDesignRibbonPageGroupKind, string> groupImageNames = new Dictionary<XRDesignRibbonPageGroupKind, string>
        {
            { XRDesignRibbonPageGroupKind.Report, "Report" },
            { XRDesignRibbonPageGroupKind.Edit, "Edit" },
            { XRDesignRibbonPageGroupKind.Font, "Font" },
            { XRDesignRibbonPageGroupKind.Data, "AddNewDataSource" },
            { XRDesignRibbonPageGroupKind.TextAlignment, "JustifyCenter" },
            { XRDesignRibbonPageGroupKind.Clipboard, "Paste" },
            { XRDesignRibbonPageGroupKind.Borders, "BordersAll" },
            { XRDesignRibbonPageGroupKind.Styles, "Styles" },
            { XRDesignRibbonPageGroupKind.Alignment, "AlignVerticalCenters" },
            { XRDesignRibbonPageGroupKind.SizeAndLayout, "SizeToControl" },
            { XRDesignRibbonPageGroupKind.Layout, "SizeToControl" },
            { XRDesignRibbonPageGroupKind.Arranging, "BringToFront" },
            { XRDesignRibbonPageGroupKind.PageSetup, "PageMargins" },
            { XRDesignRibbonPageGroupKind.Appearance, "Edit" },
            { XRDesignRibbonPageGroupKind.Design, "ShowDesignerTab" },
            { XRDesignRibbonPageGroupKind.Zoom, "Zoom" },
            { XRDesignRibbonPageGroupKind.View, "Windows" },
            { XRDesignRibbonPageGroupKind.Scripts, "Scripts" },
            { XRDesignRibbonPageGroupKind.HtmlNavigation, "Find" },
            { XRDesignRibbonPageGroupKind.Select, "TableSelectTable" },
            { XRDesignRibbonPageGroupKind.Insert, "TableInsertRowAbove" },
            { XRDesignRibbonPageGroupKind.Delete, "TableDeleteTable" },
            { XRDesignRibbonPageGroupKind.CellSize, "CellSize" },
            { XRDesignRibbonPageGroupKind.Distribute, "TableDistributeColumnsEvenly" },
            { XRDesignRibbonPageGroupKind.Merge, "TableMergeCells" },
            { XRDesignRibbonPageGroupKind.Theme, "Nothing" },
            { XRDesignRibbonPageGroupKind.Behavior, "Nothing" },
            { XRDesignRibbonPageGroupKind.PivotGrid, "PivotGridRunDesigner" },
            { XRDesignRibbonPageGroupKind.Sparkline, "Sparkline" },
            { XRDesignRibbonPageGroupKind.PivotFields, "PivotGridAddField" },
            { XRDesignRibbonPageGroupKind.PivotPrintOptions, "PivotGridPrintOptions" },
            { XRDesignRibbonPageGroupKind.Symbology, "Symbology" },
            { XRDesignRibbonPageGroupKind.Chart, "ChartRunDesigner" },
            { XRDesignRibbonPageGroupKind.Series, "ChartSeries" },
            { XRDesignRibbonPageGroupKind.Annotations, "ChartAddTextAnnotation" },
            { XRDesignRibbonPageGroupKind.Show, "ShowPrintingWarnings" },
            { XRDesignRibbonPageGroupKind.Snapping, "Snapping" },
        };
        /// <summary>
        /// Uses the dictionary indexer, so an unmapped kind throws KeyNotFoundException rather than
        /// returning null, and both group image methods inherit that behaviour.
        /// </summary>
        static string GetGroupImageName(XRDesignRibbonPageGroupKind kind) {
            return groupImageNames[kind];
        }
        /// <summary>
        /// The lookup always targets the assembly holding this class, so the icons must be embedded
        /// there under the built name.
        /// </summary>
        public static Image GetImage(string imageName) {
            return ResourceImageHelper.CreateImageFromResources(ImagesResourcePath + imageName + ".png", Assembly.GetExecutingAssembly());
        }
        /// <summary>
        /// The suffix goes before the extension, so GetLargeImage("Zoom") asks for
        /// DevExpress.XtraReports.Images.Designer.ZoomLarge.png.
        /// </summary>
        public static Image GetLargeImage(string imageName) {
            return ResourceImageHelper.CreateImageFromResources(ImagesResourcePath + imageName + LargeImageSuffix + ".png", Assembly.GetExecutingAssembly());
        }
        /// <summary>
        /// Resolves the kind to a name first, so Clipboard loads
        /// DevExpress.XtraReports.Images.Designer.Paste.png.
        /// </summary>
        public static Image GetGroupImage(XRDesignRibbonPageGroupKind kind) {
            return ResourceImageHelper.CreateImageFromResources(ImagesResourcePath + GetGroupImageName(kind) + ".png", Assembly.GetExecutingAssembly());
        }
        public static SvgImage GetSvgImage(string imageName) {
            return ResourceImageHelper.CreateSvgImageFromResources(SvgImagesResourcePath + imageName + ".svg", Assembly.GetExecutingAssembly());
        }
        public static SvgImage GetSubItemSvgImage(string subItemImagePrefix, string subItemImageName) {
            // Sub-item icons live under a SubItems folder, with prefix and name joined by an
            // underscore: prefix "A" and name "B" give
            // DevExpress.XtraReports.SvgImages.Designer.SubItems.A_B.svg.
            var imageName = string.Format("{0}SubItems.{1}_{2}.svg", SvgImagesResourcePath, subItemImagePrefix, subItemImageName);
            return ResourceImageHelper.CreateSvgImageFromResources(imageName, Assembly.GetExecutingAssembly());
        }
        /// <summary>
        /// Same lookup as GetGroupImage but in the SVG folder with an .svg extension, so a kind
        /// resolves to the same base name in both formats.
        /// </summary>
        public static SvgImage GetGroupSvgImage(XRDesignRibbonPageGroupKind kind) {
            return ResourceImageHelper.CreateSvgImageFromResources(SvgImagesResourcePath + GetGroupImageName(kind) + ".svg", Assembly.GetExecutingAssembly());
        }
    }
}
