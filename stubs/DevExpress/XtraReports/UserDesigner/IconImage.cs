// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Drawing;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraReports.UserDesigner
{
    /// <summary>An icon of the designer, as a bitmap or as a vector image.</summary>
    public class IconImage
    {
        public IconImage(Image image) { Image = image; }
        public IconImage(SvgImage svgImage) { SvgImage = svgImage; }
        public Image Image { get; }
        public SvgImage SvgImage { get; }
        public bool IsSvg => SvgImage != null;
    }
}
