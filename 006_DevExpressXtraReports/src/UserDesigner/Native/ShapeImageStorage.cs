/*
 * Builds one shared collection, on the first read of SvgImageCollection, with an SVG image for
 * every ShapeId in ShapeFactory.ShapeNamesIds.
 */
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Svg;
namespace DevExpress.XtraReports.UserDesigner.Native {
	public class ShapeImageStorage {
		static SvgImageCollection svgImages;
		public static SvgImageCollection SvgImageCollection {
			get {
				if(svgImages == null) {
					svgImages = new SvgImageCollection();
					FillSvgImageCollection(svgImages);
				}
				return svgImages;
			}
		}
		static void FillSvgImageCollection(SvgImageCollection svgImages) {
			// Images are added in ShapeNamesIds order, so positions follow that enumeration.
			foreach(ShapeId item in ShapeFactory.ShapeNamesIds) {
				svgImages.Add(SvgImageLocator.GetShapeImage(item));
			}
		}
	}
}
