// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;

namespace DevExpress.XtraReports.UI
{
    /// <summary>How the designer aligns a moving control: to the grid, to snap lines, both or neither.</summary>
    [Flags]
    public enum SnappingMode { None = 0, SnapLines = 1, SnapToGrid = 2 }
}
