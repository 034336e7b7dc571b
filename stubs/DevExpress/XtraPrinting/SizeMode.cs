// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;

namespace DevExpress.XtraPrinting
{
    /// <summary>Which sides of a character comb's cells follow its font; None keeps the set size.</summary>
    [Flags]
    public enum SizeMode { None = 0, AutoWidth = 1, AutoHeight = 2 }
}
