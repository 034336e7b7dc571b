// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Metrics of the design surface's paint styles.
using System.Drawing;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraReports.Design.View
{
    public static class ReportPaintStyles
    {
        /// <summary>The space around the page on the design surface; the stand-in leaves none.</summary>
        public static Size GetFullPageIndent(UserLookAndFeel lookAndFeel) => Size.Empty;
    }
}
