// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The base of the editors' scroll bars and the UI mode they are shown in.
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public enum ScrollUIMode { Default, Desktop, Touch }

    public class ScrollBarBase : Control
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ScrollUIMode UIMode { get; private set; }
        public static void ApplyUIMode(ScrollBarBase scrollBar, ScrollUIMode mode) => scrollBar.UIMode = mode;
    }
}
