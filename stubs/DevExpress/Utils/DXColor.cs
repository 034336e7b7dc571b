// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Colour helpers and the horizontal alignment of rich text (with Justify, which ContentAlignment lacks).
using System.Drawing;

namespace DevExpress.Utils
{
    public static partial class DXColor
    {
        public static bool IsTransparentOrEmpty(Color color) => color.IsEmpty || color.A == 0;
        public static Color FromArgb(int red, int green, int blue) => Color.FromArgb(red, green, blue);
    }

    public enum HorizontalAlignmentEx { Left, Center, Right, Justify }
}
