// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public class DockPanel : Panel { }

    /// <summary>The area of a dock panel that holds its controls.</summary>
    public class ControlContainer : Panel { }
}
