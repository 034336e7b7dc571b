// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// MultiColumn: a band's column settings (widths in hundredths of an inch) and the column sizes they give.
using System;

namespace DevExpress.XtraReports.UI
{
    public class MultiColumn
    {
        public int ColumnCount { get; set; } = 1;
        public float ColumnWidth { get; set; }
        public float ColumnSpacing { get; set; }

        public float GetColumnSpacing(float dpi) => ColumnSpacing * dpi / 100f;

        /// <summary>The set column width, else the band width shared among the columns less the spacing.</summary>
        public float GetUsefulColumnWidth(float bandWidth, float dpi) =>
            ColumnWidth > 0 ? ColumnWidth * dpi / 100f
                : (bandWidth - (Math.Max(1, ColumnCount) - 1) * GetColumnSpacing(dpi)) / Math.Max(1, ColumnCount);
    }
}
