// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The sizes new controls get when dropped on a report.
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native
{
    public static class DefaultSizes
    {
        /// <summary>The size a new table has in the stand-in.</summary>
        public static SizeF Table { get { using (var table = new XRTable()) return table.SizeF; } }
    }
}
