// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;

namespace DevExpress.XtraPrinting
{
    /// <summary>Which sides of a character comb's cells follow its font; None keeps the set size.</summary>
    [Flags]
    public enum SizeMode { None = 0, AutoWidth = 1, AutoHeight = 2 }
}

namespace DevExpress.XtraReports.UI
{
    /// <summary>The cell sides of a character comb that follow its font, as flags of its CellSizeMode.</summary>
    public static class XRCharacterCombCellSize
    {
        public const DevExpress.XtraPrinting.SizeMode Width = DevExpress.XtraPrinting.SizeMode.AutoWidth;
        public const DevExpress.XtraPrinting.SizeMode Height = DevExpress.XtraPrinting.SizeMode.AutoHeight;
    }
}
