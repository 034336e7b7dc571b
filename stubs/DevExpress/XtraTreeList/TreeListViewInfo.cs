// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The tree list's layout of rows; the stand-in lays out nothing itself.
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>One row of a tree list: its node.</summary>
    public class RowInfo
    {
        public RowInfo(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class TreeListViewInfo
    {
        public TreeListViewInfo(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }
        /// <summary>The bounds of a row's check box (the stand-in keeps none).</summary>
        protected virtual void CalcCheckBoxBounds(RowInfo rInfo, Rectangle indentBounds) { }
        /// <summary>The bounds of a row's state image (the stand-in keeps none).</summary>
        protected virtual void CalcStateImageBounds(RowInfo rInfo, Rectangle indentBounds) { }
        /// <summary>The bounds of a row's select image (the stand-in keeps none).</summary>
        protected virtual void CalcSelectImageBounds(RowInfo rInfo, Rectangle indentBounds) { }
    }
}
