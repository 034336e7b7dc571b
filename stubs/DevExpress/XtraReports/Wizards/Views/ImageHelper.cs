// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The named images the wizard's views put on their buttons. Declared where those views look for it
// (a DevExpress.Utils.ImageHelper would clash with DevExpress.Utils.Controls.ImageHelper in files importing both).
using System.Drawing;

namespace DevExpress.XtraReports.Wizards.Views
{
    public static class ImageHelper
    {
        /// <summary>The image of the name; the stand-in carries no images (null).</summary>
        public static Image GetImage(string name) => null;
    }
}
