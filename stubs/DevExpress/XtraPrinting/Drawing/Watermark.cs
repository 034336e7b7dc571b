// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Watermark: the text or picture printed behind a report's pages.
using System.Drawing;

namespace DevExpress.XtraPrinting.Drawing
{
    public class Watermark
    {
        public string Text { get; set; } = string.Empty;
        public Image Image { get; set; }

        public void CopyFrom(Watermark watermark)
        {
            Text = watermark.Text;
            Image = watermark.Image;
        }

        public override bool Equals(object obj) => obj is Watermark w && w.Text == Text && Equals(w.Image, Image);
        public override int GetHashCode() => (Text ?? string.Empty).GetHashCode() ^ (Image?.GetHashCode() ?? 0);
    }
}

namespace DevExpress.XtraReports.UI
{
    public class XRWatermark : DevExpress.XtraPrinting.Drawing.Watermark { }
}
