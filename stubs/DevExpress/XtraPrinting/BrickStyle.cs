// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// BrickStyle: the look of printed bricks; the callers need only its default font.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    public class BrickStyle
    {
        /// <summary>The font text is printed in when nothing sets another: the reports' default font.</summary>
        public static Font DefaultFont => DevExpress.XtraReports.UI.XtraReportBase.DefaultReportFont;

        /// <summary>The rectangle less the border width on each of the given sides.</summary>
        public static RectangleF DeflateBorderWidth(RectangleF rect, BorderSide sides, float borderWidth)
        {
            float l = (sides & BorderSide.Left) != 0 ? borderWidth : 0, t = (sides & BorderSide.Top) != 0 ? borderWidth : 0;
            float r = (sides & BorderSide.Right) != 0 ? borderWidth : 0, b = (sides & BorderSide.Bottom) != 0 ? borderWidth : 0;
            return RectangleF.FromLTRB(rect.Left + l, rect.Top + t, rect.Right - r, rect.Bottom - b);
        }
    }
}
