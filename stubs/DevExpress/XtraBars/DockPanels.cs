// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public class DockPanel : Panel
    {
        public DockPanelImageOptions ImageOptions { get; } = new DockPanelImageOptions();
        public int ImageIndex { get; set; } = -1;
        public System.Drawing.Image Image { get; set; }
    }

    public class DockPanelImageOptions
    {
        public DevExpress.Utils.Svg.SvgImage DefaultSvgImage { get; set; }
    }

    /// <summary>The area of a dock panel that holds its controls.</summary>
    public class ControlContainer : Panel { }
}
