/*
 * Caches 16x16 images for report objects in one shared ImageCollection and hands out their
 * indices. Keys are strings such as a type name, the style name with the External prefix, "None",
 * or any of these with the Bound suffix. The static constructor pre-seeds either bitmaps cut from
 * two resource strips or, when default SVG images are allowed, two SVG entries; everything else is
 * added on first request, in SVG mode through IconImageProvider. Each image rendered from SVG is
 * recorded in imageInitialData with its index, so UpdateLookAndFeel can re-render it for a new
 * skin without shifting indices. Bound variants overlay a marker on the base image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.XtraReports.Localization;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Svg;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using DevExpress.Utils.Controls;
using DevExpress.XtraReports.UserDesigner.Native;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.XtraReports.UserDesigner.Native {
	public class ReportObjectImageStorage {
		/// <summary>
		/// UseDefaultLookAndFeel is off, so the skin used to render SVG images here is set only
		/// through UpdateLookAndFeel.
		/// </summary>
		static UserLookAndFeel lookAndFeel = new UserLookAndFeel(null) { UseDefaultLookAndFeel = false };
		static bool useSvgImages = DefaultSvgSetting.GetAllowDefaultSvgImages();
#pragma warning disable DF0022
		static Image BoundImage = DevExpress.XtraReports.Native.ResLoaderBase.LoadBitmap(@"Images.bounded.png", typeof(LocalResFinder), Color.Empty);
#pragma warning restore DF0022
		static SvgImage BoundSvgImage = SvgImageLocator.GetMiscImage("Bound");
		const string ExternalPrefix = "External";
		const string BoundSuffix = "Bound";
		static ImageCollection imageCollection = new ImageCollection() { IsDpiAware = DefaultBoolean.True };
		/// <summary>
		/// Maps a key to its position in imageCollection; every entry goes through AddImage, which
		/// keeps the two in step.
		/// </summary>
		static Dictionary<string, int> imageIndices = new Dictionary<string, int>();
		/// <summary>
		/// Holds the SVG source for each index rendered from SVG; bitmap-only entries are absent
		/// and so are not redrawn on a skin change.
		/// </summary>
		static List<ImageInitialData> imageInitialData = new List<ImageInitialData>();
		static ReportObjectImageStorage() {
			if(useSvgImages) FillDefaultSvgImages();
			else FillDefaultImages();
		}
		public static void UpdateLookAndFeel(string skinName) {
			// Nothing is redrawn when the requested skin is already active.
			if(lookAndFeel.ActiveSkinName != skinName) {
				lookAndFeel.SkinName = skinName;
				RefreshImages();
			}
		}
		static void RefreshImages() {
			foreach(var item in imageInitialData) {
				// Replaces each image at its recorded index, so indices already handed out stay
				// valid.
				ImageCollection.Images[item.ImageIndex] = ImageHelper.CreateImageFromSvgImage(item.SvgImage, new Size(16, 16), lookAndFeel);
			}
		}
		static void FillDefaultImages() {
			// Both strips are cut into 16x16 tiles, and each tile's position must match the key it
			// is stored under below; reordering either strip or these calls mislabels icons.
			ImageCollection images16 = ImageHelper.CreateImageCollectionFromResources(LocalResFinder.GetFullName("Images.BandsReportsIcons.png"), LocalResFinder.Assembly, new Size(16, 16));
			ImageCollection images16Menu = ImageHelper.CreateImageCollectionFromResources(LocalResFinder.GetFullName("Images.ReportExplorerIcons.png"), LocalResFinder.Assembly, new Size(16, 16));
			AddImage(images16.Images[0], typeof(SubBand).Name);
			AddImage(images16.Images[1], typeof(XtraReport).Name);
			AddImage(images16.Images[2], typeof(DetailReportBand).Name);
			AddImage(images16.Images[3], typeof(WinControlContainer).Name);
			AddImage(images16.Images[4], typeof(TopMarginBand).Name);
			AddImage(images16.Images[5], typeof(BottomMarginBand).Name);
			AddImage(images16.Images[6], typeof(DetailBand).Name);
			AddImage(images16.Images[7], typeof(GroupHeaderBand).Name);
			AddImage(images16.Images[8], typeof(GroupFooterBand).Name);
			AddImage(images16.Images[9], typeof(PageHeaderBand).Name);
			AddImage(images16.Images[10], typeof(PageFooterBand).Name);
			AddImage(images16.Images[11], typeof(ReportHeaderBand).Name);
			AddImage(images16.Images[12], typeof(ReportFooterBand).Name);
			AddImage(images16.Images[13], "None");
			AddImage(images16Menu.Images[0], typeof(XRControl).Name);
			AddImage(images16Menu.Images[1], typeof(XRLabel).Name);
			AddImage(images16Menu.Images[2], typeof(XRCheckBox).Name);
			AddImage(images16Menu.Images[3], typeof(XRRichText).Name);
			AddImage(images16Menu.Images[4], typeof(XRCharacterComb).Name);
			AddImage(images16Menu.Images[5], typeof(XRPictureBox).Name);
			AddImage(images16Menu.Images[6], typeof(XRPanel).Name);
			AddImage(images16Menu.Images[7], typeof(XRTable).Name);
			AddImage(images16Menu.Images[8], typeof(XRTableCell).Name);
			AddImage(images16Menu.Images[9], typeof(XRTableRow).Name);
			AddImage(images16Menu.Images[10], typeof(XRLine).Name);
			AddImage(images16Menu.Images[11], typeof(XRShape).Name);
			AddImage(images16Menu.Images[12], typeof(XRBarCode).Name);
			AddImage(images16Menu.Images[13], typeof(XRZipCode).Name);
			AddImage(images16Menu.Images[14], typeof(XRChart).Name);
			AddImage(images16Menu.Images[15], typeof(XRPivotGrid).Name);
			AddImage(images16Menu.Images[16], typeof(XRPageInfo).Name);
			AddImage(images16Menu.Images[17], typeof(XRPageBreak).Name);
			AddImage(images16Menu.Images[18], typeof(XRCrossBandLine).Name);
			AddImage(images16Menu.Images[19], typeof(XRCrossBandBox).Name);
			AddImage(images16Menu.Images[20], typeof(XRSubreport).Name);
			AddImage(images16Menu.Images[21], typeof(XRSparkline).Name);
			AddImage(images16Menu.Images[22], typeof(XRGauge).Name);
			AddImage(images16Menu.Images[23], typeof(XRTableOfContents).Name);
			AddImage(images16Menu.Images[24], typeof(XRControlStyle).Name);
			AddImage(images16Menu.Images[25], ExternalPrefix + typeof(XRControlStyle).Name);
			AddImage(images16Menu.Images[26], typeof(FormattingRule).Name);
		}
		static void FillDefaultSvgImages() {
			// Only these two keys are pre-seeded in SVG mode; type icons are added lazily by
			// GetImageIndex.
			var externalStyleImageName = ExternalPrefix + typeof(XRControlStyle).Name;
			AddDefaultSvgImage(externalStyleImageName);
			AddDefaultSvgImage("None");
		}
		static void AddDefaultSvgImage(string imageName) {
			var svg = SvgImageLocator.GetMiscImage(imageName);
			var index = AddImage(BitmapFromSvg(svg), imageName);
			imageInitialData.Add(new ImageInitialData(svg, index));
		}
		public static ImageCollection ImageCollection {
			get { return imageCollection; }
		}
		/// <summary>
		/// Returns the new last index. Dictionary.Add throws on a key that is already present,
		/// which is why callers look the key up first.
		/// </summary>
		static int AddImage(Image bitmap, string key) {
			imageCollection.AddImage(bitmap);
			imageIndices.Add(key, imageCollection.Images.Count - 1);
			return imageCollection.Images.Count - 1;
		}
		/// <summary>
		/// Every XtraReport subclass shares the XtraReport key. An XRControlStyle whose Site is
		/// null gets "ExternalXRControlStyle", while a sited one gets "XRControlStyle". A null
		/// component maps to an empty string.
		/// </summary>
		static string GetTypeName(System.ComponentModel.IComponent comp) {
			if(comp is XtraReport)
				return typeof(XtraReport).Name;
			if(comp is XRControlStyle)
				return (comp.Site != null ? String.Empty : ExternalPrefix) + typeof(XRControlStyle).Name;
			return comp == null ? String.Empty : comp.GetType().Name;
		}
		public static Bitmap GetBitmap(Type type) {
			return GetBitmap(type, false);
		}
		public static Bitmap GetBitmap(Type type, bool bound) {
			// The key is the type's short name, so types with equal names in different namespaces
			// share one entry.
			int index = bound ? GetBoundImageIndex(type, type.Name) : GetImageIndex(type, type.Name);
			return (Bitmap)ImageCollection.Images[index];
		}
		public static int GetImageIndex(System.ComponentModel.IComponent comp) {
			// Null gives -1, the same value GetImageIndex(string) returns for a missing key.
			if(comp == null)
				return -1;
			string key = GetTypeName(comp);
			return GetImageIndex(comp.GetType(), key);
		}
		public static int GetImageIndex(Type compType) {
			return GetImageIndex(compType, compType.Name);
		}
		static int GetImageIndex(Type type, string key) {
			int value;
			// A miss creates the image and caches it under key; a hit falls through to return the
			// stored index.
			if(!imageIndices.TryGetValue(key, out value)) {
				if(useSvgImages) {
					// In SVG mode IconImageProvider picks the icon. An SVG result is rendered with
					// the current skin and recorded for RefreshImages, while a bitmap result is
					// stored as is.
					var iconImage = IconImageProvider.GetIconImage(type, ImageSize.Size16, true);
					if(iconImage.IsSvg) {
						var img = ImageHelper.CreateImageFromSvgImage(iconImage.SvgImage, new Size(16, 16), lookAndFeel);
						var imgIndex = AddImage(img, key);
						imageInitialData.Add(new ImageInitialData(iconImage.SvgImage, imgIndex));
						return imgIndex;
					}
					return AddImage(iconImage.Image, key);
				}
				// In bitmap mode, an XRControl subclass from another assembly that declares no
				// ToolboxBitmapAttribute reuses the cached image of its library ancestor.
				ToolboxBitmapAttribute attribute = (ToolboxBitmapAttribute)System.ComponentModel.TypeDescriptor.GetAttributes(type)[typeof(ToolboxBitmapAttribute)];
				if(attribute != null) {
					Image img = FindImageXRControlSubclass(type);
					if(img == null) {
						ToolboxBitmapAttribute baseAttr =
							(ToolboxBitmapAttribute)System.ComponentModel.TypeDescriptor.GetAttributes(typeof(System.ComponentModel.Component))[typeof(ToolboxBitmapAttribute)];
						// If this is the same instance as Component's default attribute, the type
						// declares no bitmap of its own. The index of the XRControl entry is then
						// returned without caching anything under key.
						if(attribute == baseAttr)
							return GetImageIndex("XRControl");
						img = attribute.GetImage(type, false);
					}
					if(img != null)
						return AddImage(img, key);
				}
			}
			// Reached on a hit, or when no image could be found. In the second case value holds 0,
			// which TryGetValue assigns on a miss, so the first image's index is returned.
			return value;
		}
		static private Image FindImageXRControlSubclass(Type type) {
			// Returns an image only for an XRControl type whose classes below the first
			// XRControl-assembly ancestor declare no ToolboxBitmapAttribute. It also requires that
			// ancestor's name to be a cached key already; otherwise it returns null and
			// GetImageIndex reads the attribute.
			bool isXrControl = typeof(XRControl).IsAssignableFrom(type);
			if(!isXrControl) return null;
			var baseType = type.BaseType;
			var hasAttribute = HasAttribute(type);
			while(baseType.Assembly != typeof(XRControl).Assembly) {
				hasAttribute |= HasAttribute(baseType);
				baseType = baseType.BaseType;
			}
			if(hasAttribute) return null;
			int value;
			if(imageIndices.TryGetValue(baseType.Name, out value))
				return imageCollection.Images[value];
			return null;
		}
		static bool HasAttribute(Type type) {
			return type.GetCustomAttributes(typeof(ToolboxBitmapAttribute), false).Length != 0;
		}
		/// <summary>
		/// This is a pure lookup: it never creates an image and returns -1 for an unknown key.
		/// </summary>
		public static int GetImageIndex(string key) {
			int value;
			if(!imageIndices.TryGetValue(key, out value))
				return -1;
			return value;
		}
		public static int GetImageIndex(System.ComponentModel.IComponent comp, bool bounded) {
			if(!bounded)
				return GetImageIndex(comp);
			return GetBoundImageIndex(comp);
		}
		static int GetBoundImageIndex(System.ComponentModel.IComponent comp) {
			if(comp == null)
				return -1;
			string key = GetTypeName(comp);
			return GetBoundImageIndex(comp.GetType(), key);
		}
		static int GetBoundImageIndex(Type type, string baseKey) {
			// Example: the base key "XRLabel" becomes "XRLabelBound".
			string key = baseKey + BoundSuffix;
			int imageIndex;
			if(!imageIndices.TryGetValue(key, out imageIndex)) {
				// Building the bound image also creates and caches the base image if it is
				// missing.
				var iconImage = GetBoundIconImage(type, baseKey);
				if(iconImage.IsSvg) {
					var img = ImageHelper.CreateImageFromSvgImage(iconImage.SvgImage, new Size(16, 16), lookAndFeel);
					var imgIndex = AddImage(img, key);
					imageInitialData.Add(new ImageInitialData(iconImage.SvgImage, imgIndex));
					return imgIndex;
				}
				return AddImage(iconImage.Image, key);
			}
			return imageIndex;
		}
		static IconImage GetBoundIconImage(Type type, string baseKey) {
			var baseImageIndex = GetImageIndex(type, baseKey);
			// FirstOrDefault on the struct yields a default with a null SvgImage when the base
			// index was not rendered from SVG, which selects the bitmap path.
			var imgInitData = imageInitialData.Where(x => x.ImageIndex == baseImageIndex).FirstOrDefault();
			if(useSvgImages && imgInitData.SvgImage != null) {
				var svgImage = CreateBoundSvg(imgInitData.SvgImage);
				return new IconImage(svgImage);
			}
			var bitmap = CreateBoundBitmap(ImageCollection.Images[baseImageIndex]);
			return new IconImage(bitmap);
		}
		private static Bitmap CreateBoundBitmap(Image source) {
			Bitmap bitmap = new Bitmap(source);
			using(Graphics graphics = Graphics.FromImage(bitmap)) {
				// The marker is drawn in the bottom-right corner; for a 16x16 source its top-left
				// is at 16 minus the marker's width and 16 minus its height.
				graphics.DrawImage(BoundImage, source.Width - BoundImage.Width, source.Height - BoundImage.Height);
			}
			return bitmap;
		}
		private static SvgImage CreateBoundSvg(SvgImage source) {
			var svgImage = source.Clone();
			var bound = BoundSvgImage.Clone();
			// The marker's elements and styles are appended after the source's, so the marker
			// paints on top when rendered.
			svgImage.Elements.AddRange(bound.Elements);
			svgImage.Styles.AddRange(bound.Styles);
			return svgImage;
		}
		static Image BitmapFromSvg(SvgImage svgImage) {
			return BitmapFromSvg(svgImage, new Size(16, 16));
		}
		static Image BitmapFromSvg(SvgImage svgImage, Size size) {
			return ImageHelper.CreateImageFromSvgImage(svgImage, size, lookAndFeel);
		}
	}
	/// <summary>
	/// Pairs an SVG source with the collection index it was rendered to; default(ImageInitialData)
	/// has a null SvgImage, which GetBoundIconImage relies on.
	/// </summary>
	struct ImageInitialData {
		SvgImage svgImage;
		int imageIndex;
		public SvgImage SvgImage { get { return svgImage; } }
		public int ImageIndex { get { return imageIndex; } }
		public ImageInitialData(SvgImage svgImage, int imageIndex) {
			this.svgImage = svgImage;
			this.imageIndex = imageIndex;
		}
	}
}
