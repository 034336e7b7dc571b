// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Drawing;
using System.Reflection;

namespace DevExpress.Utils.Controls
{
    public static class ImageHelper
    {
        /// <summary>A bitmap of the vector image at the size; the stand-in draws no vector images, so it is blank.</summary>
        public static Image CreateImageFromSvgImage(Svg.SvgImage svgImage, Size size, LookAndFeel.UserLookAndFeel lookAndFeel) =>
            new Bitmap(size.Width, size.Height);

        /// <summary>The images of a strip resource cut into pieces of the size (none when the assembly lacks it).</summary>
        public static ImageCollection CreateImageCollectionFromResources(string name, Assembly assembly, Size size)
        {
            var images = new ImageCollection { ImageSize = size };
            var strip = ResourceImageHelper.CreateImageFromResources(name, assembly) as Bitmap;
            if (strip != null)
                for (int x = 0; x + size.Width <= strip.Width; x += size.Width)
                    images.AddImage(strip.Clone(new Rectangle(x, 0, size.Width, size.Height), strip.PixelFormat));
            return images;
        }
    }
}

namespace DevExpress.Utils
{
    public static class ImageCollectionHelper
    {
        public static ImageCollection CreateVoidImageCollection() => new ImageCollection();

        /// <summary>Adds the image of that embedded resource, when the assembly has it.</summary>
        public static void AddImagesToCollectionFromResources(ImageCollection images, string name, Assembly assembly)
        {
            Image image = ResourceImageHelper.CreateImageFromResources(name, assembly);
            if (image != null) images.AddImage(image);
        }
    }
}
