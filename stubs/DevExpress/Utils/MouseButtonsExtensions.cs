// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public static class MouseButtonsExtensions
    {
        public static bool IsLeft(this MouseButtons buttons) => (buttons & MouseButtons.Left) != 0;
        public static bool IsRight(this MouseButtons buttons) => (buttons & MouseButtons.Right) != 0;
    }
}
