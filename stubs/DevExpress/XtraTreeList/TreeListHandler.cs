// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The tree list's input handler and the states it passes through (e.g. a node being pressed).
namespace DevExpress.XtraTreeList
{
    public enum TreeListState { Regular, NodePressed }
}

namespace DevExpress.XtraTreeList.Handler
{
    public class TreeListHandler
    {
        public TreeListHandler(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }

        /// <summary>The object that handles input while the tree list is in the state.</summary>
        protected virtual TreeListControlState CreateState(TreeListState state) =>
            state == TreeListState.NodePressed ? new NodePressedState(this) : new TreeListControlState(this);
    }

    public class TreeListControlState
    {
        public TreeListControlState(TreeListHandler handler) { Handler = handler; }
        protected TreeListHandler Handler { get; }
        protected TreeList TreeList => Handler.TreeList;
    }

    public class NodePressedState : TreeListControlState
    {
        public NodePressedState(TreeListHandler handler) : base(handler) { }
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    /// <summary>The designer's report gallery: a tree list of gallery items.</summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class XRDesignReportGallery : DevExpress.XtraTreeList.TreeList
    {
    }
}
