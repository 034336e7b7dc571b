// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Drawing;

namespace DevExpress.XtraPrinting.Drawing
{
    /// <summary>An image a report control shows.</summary>
    public class ImageSource
    {
        public ImageSource(Image image) { Image = image; }
        public Image Image { get; }
        public static ImageSource FromFile(string fileName) => new ImageSource(Image.FromFile(fileName));
    }
}
