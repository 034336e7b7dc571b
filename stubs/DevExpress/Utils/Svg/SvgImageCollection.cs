// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A list of vector images, rectangle elements, and writing an image out.
using System.Collections.ObjectModel;

namespace DevExpress.Utils.Svg
{
    public class SvgImageCollection : Collection<SvgImage> { }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>A rectangle element of a vector image.</summary>
    public class SvgRectangle
    {
        public string Fill { get; set; }
    }

    public static class SvgSerializer
    {
        /// <summary>Writes the image as svg; the stand-in keeps no svg markup, so nothing is written.</summary>
        public static void SaveSvgImageToXML(System.IO.Stream stream, SvgImage image) { }
    }
}
