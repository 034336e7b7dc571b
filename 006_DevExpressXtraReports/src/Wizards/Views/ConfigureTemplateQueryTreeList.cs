/*
 * Tree list whose custom view info calculates check-box bounds only for nodes that have a parent,
 * so top-level nodes get no check-box layout.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing;

namespace DevExpress.XtraReports.Wizards.Views
{
    class ConfigureTemplateQueryTreeList : TreeList
    {
        protected override TreeListViewInfo CreateViewInfo()
        {
            // Swapping in this view info is how the tree list picks up the check-box rule below.
            return new TemplateQueryViewInfo(this);
        }
    }

    class TemplateQueryViewInfo : TreeListViewInfo
    {
        public TemplateQueryViewInfo(TreeList treeList)
            : base(treeList)
        {
        }

        protected override void CalcCheckBoxBounds(RowInfo rInfo, Rectangle indentBounds)
        {
            // Root nodes skip the base call, leaving their check-box bounds uncalculated.
            if (NodeHasCheckBox(rInfo.Node))
                base.CalcCheckBoxBounds(rInfo, indentBounds);
        }

        bool NodeHasCheckBox(TreeListNode node)
        {
            // True for a node at any depth below the top level.
            return node.ParentNode != null;
        }
    }
}
