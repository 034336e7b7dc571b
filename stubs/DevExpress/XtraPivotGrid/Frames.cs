// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The pivot grid designer's pages (print options, print appearances) and its OLAP connection editor.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid.Frames
{
    /// <summary>The print options page: one option item per option path.</summary>
    public class PivotGridPrinting : UserControl
    {
        protected List<string> OptionItems { get; } = new List<string>();
        protected virtual void CreateOptionItems() { }
    }
}

namespace DevExpress.XtraPivotGrid.Design.Frames
{
    /// <summary>The print appearances page, with a description above it.</summary>
    public class PrintAppearancesDesigner : UserControl
    {
        protected virtual string DescriptionText => string.Empty;
    }
}

namespace DevExpress.XtraPivotGrid.Design
{
    /// <summary>Type editor of an OLAP connection string; the stand-in keeps the value as it is.</summary>
    public class OLAPConnectionEditor : System.Drawing.Design.UITypeEditor { }
}
