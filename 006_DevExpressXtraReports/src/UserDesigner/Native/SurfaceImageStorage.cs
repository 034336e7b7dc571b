/*
 * Builds one static list of 16×16 icons for report bands and the picture box, keyed by type name,
 * and hands out images by control type. The static constructor fills it from SVG icons or from
 * bitmap strips, depending on one setting. Each AddImage call appends an image and records its
 * index under a key, so the dictionary and the collection stay in step. Lookups first map a
 * control type to its nearest ancestor from the XRControl assembly. They fall back to the "None"
 * image or to the plain bound overlay when no key matches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public static class SurfaceImageStorage {
		/// <summary>
		/// Read once when the type is initialized; it chooses the SVG or bitmap fill path and where
		/// the picture icon comes from.
		/// </summary>
		static bool useSvgImages = DevExpress.XtraPrinting.Native.DefaultSvgSetting.GetAllowDefaultSvgImages();
		static ImageCollection imageCollection = new ImageCollection() { IsDpiAware = DefaultBoolean.True };
		static Dictionary<string, int> imageIndices = new Dictionary<string, int>();
		static string BoundSuffix = "Bound";
		/// <summary>
		/// Field initializers run before the static constructor body, so this overlay is loaded
		/// before CreateBoundBitmap draws it during the fill.
		/// </summary>
		static Image defaultBoundImage = ResLoaderBase.LoadBitmap("Images.bounded.png", typeof(LocalResFinder), Color.Empty);
		static SurfaceImageStorage() {
			FillStorage();
		}
		static void FillStorage() {
			// Clearing both stores keeps each stored index equal to a collection position; a
			// refill without it would hit duplicate keys in Dictionary.Add.
			imageCollection.Clear();
			imageIndices.Clear();
			if(useSvgImages)
				FillDefaultImagesFromSvg();
			else
				FillDefaultImages();
		}
		static void FillDefaultImagesFromSvg() {
			FillDefaultBandImagesFromSvg();
			FillCommonImages();
		}
		static void FillDefaultBandImagesFromSvg() {
			AddImage(typeof(SubBand));
			AddImage(typeof(DetailReportBand));
			AddImage(typeof(TopMarginBand));
			AddImage(typeof(BottomMarginBand));
			AddImage(typeof(DetailBand));
			AddImage(typeof(GroupHeaderBand));
			AddImage(typeof(GroupFooterBand));
			AddImage(typeof(PageHeaderBand));
			AddImage(typeof(PageFooterBand));
			AddImage(typeof(ReportHeaderBand));
			AddImage(typeof(ReportFooterBand));
			AddImage(typeof(VerticalHeaderBand));
			AddImage(typeof(VerticalDetailBand));
			AddImage(typeof(VerticalTotalBand));
			// "None" is the fallback key GetImage reads directly, so both fill paths must add it
			// or GetImage throws for unknown types.
			AddImage(ImageHelper.CreateImageFromSvgImage(SvgImageLocator.GetMiscImage("None"), new Size(16, 16), (UserLookAndFeel)null), "None");
		}
		static int AddImage(Type bandType) {
			return AddImage(GetControlImageFromSvg(bandType), bandType.Name);
		}
		static Image GetControlImageFromSvg(Type controlType) {
			return ImageHelper.CreateImageFromSvgImage(IconImageProvider.GetIconImage(controlType, ImageSize.Size16, true).SvgImage, new Size(16, 16), (UserLookAndFeel)null);
		}
		static void FillDefaultImages() {
			FillDefaultBandImages();
			FillCommonImages();
		}
		static void FillDefaultBandImages() {
			ImageCollection bands = ImageHelper.CreateImageCollectionFromResources(LocalResFinder.GetFullName("Images.BandsReportsIcons.png"), LocalResFinder.Assembly, new Size(16, 16));
			AddImage(bands.Images[0], typeof(SubBand).Name);
			AddImage(bands.Images[2], typeof(DetailReportBand).Name);
			AddImage(bands.Images[4], typeof(TopMarginBand).Name);
			AddImage(bands.Images[5], typeof(BottomMarginBand).Name);
			AddImage(bands.Images[6], typeof(DetailBand).Name);
			AddImage(bands.Images[7], typeof(GroupHeaderBand).Name);
			AddImage(bands.Images[8], typeof(GroupFooterBand).Name);
			AddImage(bands.Images[9], typeof(PageHeaderBand).Name);
			AddImage(bands.Images[10], typeof(PageFooterBand).Name);
			AddImage(bands.Images[11], typeof(ReportHeaderBand).Name);
			AddImage(bands.Images[12], typeof(ReportFooterBand).Name);
			AddImage(bands.Images[13], "None");
		}
		static void FillCommonImages() {
			AddImage(ResLoaderBase.LoadBitmap("Images.bounded.png", typeof(LocalResFinder), Color.Empty), BoundSuffix);
			Image picture;
			if(useSvgImages)
				picture = GetControlImageFromSvg(typeof(XRPictureBox));
			else {
				ImageCollection explorerIcons = ImageHelper.CreateImageCollectionFromResources(LocalResFinder.GetFullName("Images.ReportExplorerIcons.png"), LocalResFinder.Assembly, new Size(16, 16));
				picture = explorerIcons.Images[5];
			}
			AddImage(picture, typeof(XRPictureBox).Name);
			AddImage(CreateBoundBitmap(picture), typeof(XRPictureBox).Name + BoundSuffix);
		}
		static int AddImage(Image bitmap, string key) {
			imageCollection.AddImage(bitmap);
			imageIndices.Add(key, imageCollection.Images.Count - 1);
			return imageCollection.Images.Count - 1;
		}
		internal static Image BoundImage { get { return defaultBoundImage; } }
		/// <summary>
		/// A class derived from XRPictureBox in another assembly climbs to XRPictureBox and returns
		/// that name. The loop stops at XRControl at the latest, since it lives in that assembly.
		/// Types outside the XRControl hierarchy keep their own name.
		/// </summary>
		static string GetTypeName(Type type) {
			bool isComponent = typeof(XRControl).IsAssignableFrom(type);
			if(!isComponent || type.Assembly == typeof(XRControl).Assembly)
				return type.Name;
			Type baseType = type.BaseType;
			while(baseType.Assembly != typeof(XRControl).Assembly)
				baseType = baseType.BaseType;
			return baseType.Name;
		}
		public static Image GetImage(Type type) {
			int imageIndex;
			string typeName = GetTypeName(type);
			return imageIndices.TryGetValue(typeName, out imageIndex) ? imageCollection.Images[imageIndex]
				: imageCollection.Images[imageIndices["None"]];
		}
		public static Image GetBoundImage(Type type, bool bound) {
			// With bound set, the key gets the "Bound" suffix, and only XRPictureBox has such a
			// composite entry. Any type without a matching entry, bound or not, gets the plain
			// overlay image.
			string imagePrefix = bound ? BoundSuffix : "";
			int imageIndex;
			string typeName = GetTypeName(type);
			return imageIndices.TryGetValue(typeName + imagePrefix, out imageIndex) ? imageCollection.Images[imageIndex]
				: defaultBoundImage;
		}
		static Bitmap CreateBoundBitmap(Image source) {
			Bitmap boundBitmap = new Bitmap(source);
			using (Graphics gdi = Graphics.FromImage(boundBitmap)) {
				// Puts the overlay in the bottom-right corner: a 16×16 picture with a 10×10
				// overlay gets it at (6, 6).
				gdi.DrawImage(BoundImage, source.Width - BoundImage.Width, source.Height - BoundImage.Height);
			}
			return boundBitmap;
		}
	}
}
