// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Drawing;
using System.IO;

namespace DevExpress.Data.Utils
{
    public static class ImageTool
    {
        /// <summary>The image in the stream (null for no stream).</summary>
        public static Image ImageFromStream(Stream stream) => stream == null ? null : new Bitmap(Image.FromStream(stream));
    }
}
