/*
 * Supplies shared designer images. The Validate bitmap is loaded eagerly during static
 * initialization. The three band-caption bitmaps are fetched through ImageLocator.GetMiscImage on
 * first access and then cached. The code-completion ImageCollection is built on first access from
 * eleven embedded PNGs. Every getter returns the cached object, so all callers share one instance.
 */
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using System.Drawing;

namespace DevExpress.XtraReports.Design {
	public static class XRBitmaps {
		static Bitmap bandCaptionCollapsed;
		static Bitmap bandCaptionCollapsedRTL;
		static Bitmap bandCaptionExpanded;
		/// <summary>
		/// Unlike the band-caption fields, this one loads as soon as the class is first touched, so
		/// a failure here breaks access to every member.
		/// </summary>
		static Bitmap validate = ResLoaderBase.LoadBitmap("Images.Validate_16x16.png", typeof(LocalResFinder), Color.Empty);
		static ImageCollection codeCompletionIcons;

		public static ImageCollection CodeCompletionIcons {
			get {
				if(codeCompletionIcons == null)
					codeCompletionIcons = GetCodeCompletionIcons();
				return codeCompletionIcons;
			}
		}

		public static Bitmap BandCaptionCollapsed { get {
				// If GetMiscImage yields null, the field stays null and the load is retried on the
				// next access. The cast throws when the loaded image is not a Bitmap.
				if(bandCaptionCollapsed == null)
					bandCaptionCollapsed = (Bitmap)ImageLocator.GetMiscImage("BandCaptionCollapsed");
				return bandCaptionCollapsed;
			} }
		public static Bitmap BandCaptionCollapsedRTL { get {
				if(bandCaptionCollapsedRTL == null)
					bandCaptionCollapsedRTL = (Bitmap)ImageLocator.GetMiscImage("BandCaptionCollapsedRTL");
				return bandCaptionCollapsedRTL;
			} }
		public static Bitmap BandCaptionExpanded { get {
				if(bandCaptionExpanded == null)
					bandCaptionExpanded = (Bitmap)ImageLocator.GetMiscImage("BandCaptionExpanded");
				return bandCaptionExpanded;
			} }

		public static Bitmap Validate { get { return validate; } }

		static ImageCollection GetCodeCompletionIcons() {
			// Each call appends to the same collection in this fixed order, from class through
			// struct, so reordering or inserting a line changes where later icons land in the
			// collection.
			ImageCollection result = ImageCollectionHelper.CreateVoidImageCollection();
			// Each relative name goes through LocalResFinder.GetFullName and is read from
			// LocalResFinder.Assembly.
			ImageCollectionHelper.AddImagesToCollectionFromResources(result, LocalResFinder.GetFullName("Images.CodeCompletion.class.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(result, LocalResFinder.GetFullName("Images.CodeCompletion.delegate.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(result, LocalResFinder.GetFullName("Images.CodeCompletion.enum.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(result, LocalResFinder.GetFullName("Images.CodeCompletion.event.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(result, LocalResFinder.GetFullName("Images.CodeCompletion.field.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(result, LocalResFinder.GetFullName("Images.CodeCompletion.interface.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(result, LocalResFinder.GetFullName("Images.CodeCompletion.keyword.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(result, LocalResFinder.GetFullName("Images.CodeCompletion.method.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(result, LocalResFinder.GetFullName("Images.CodeCompletion.namespace.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(result, LocalResFinder.GetFullName("Images.CodeCompletion.property.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(result, LocalResFinder.GetFullName("Images.CodeCompletion.struct.png"), LocalResFinder.Assembly);
			return result;
		}
	}
}
