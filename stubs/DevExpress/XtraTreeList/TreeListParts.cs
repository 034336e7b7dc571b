// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The tree list's row filter, sorting, drag, editing and update hooks, node levels and the expanded-node operation.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        /// <summary>How deep the node lies: 0 for a top node.</summary>
        public int Level
        {
            get
            {
                int level = 0;
                for (var p = ParentNode; p != null && p.ParentNode != null; p = p.ParentNode) level++;
                return level;
            }
        }
        /// <summary>The node shown just above this one (null for the first).</summary>
        public TreeListNode PrevVisibleNode => TreeList?.GetPrevVisibleNode(this);
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>Collects the key values of the expanded nodes it visits.</summary>
    public class TreeListOperationExpanded : TreeListOperation
    {
        public List<object> Values { get; } = new List<object>();
        public override void Execute(TreeListNode node)
        {
            if (node.Expanded) Values.Add(node.TreeList?.GetKeyValue(node));
        }
    }
}

namespace DevExpress.XtraTreeList
{
    public class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2) { Node1 = node1; Node2 = node2; }
        public TreeListNode Node1 { get; }
        public TreeListNode Node2 { get; }
        public int Result { get; set; }
    }
    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);

    public class CustomRowFilterEventArgs : EventArgs
    {
        public CustomRowFilterEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public bool Visible { get; set; } = true;
        public bool Handled { get; set; }
    }
    public delegate void CustomRowFilterEventHandler(object sender, CustomRowFilterEventArgs e);

    public class CalcNodeDragImageIndexEventArgs : EventArgs
    {
        public CalcNodeDragImageIndexEventArgs(DragEventArgs dragArgs) { DragArgs = dragArgs; }
        public DragEventArgs DragArgs { get; }
        public int ImageIndex { get; set; }
    }
    public delegate void CalcNodeDragImageIndexEventHandler(object sender, CalcNodeDragImageIndexEventArgs e);

    public enum DragInsertPosition { None, AsChild, Before, After }

    /// <summary>A drag over a tree list: the dragged node, the node under the mouse and where it would go.</summary>
    public class DXDragEventArgs
    {
        readonly DragEventArgs args;
        public DXDragEventArgs(DragEventArgs args, TreeListNode node, TreeListNode targetNode, DragInsertPosition position)
        {
            this.args = args;
            Node = node;
            TargetNode = targetNode;
            DragInsertPosition = position;
        }
        public TreeListNode Node { get; }
        public TreeListNode TargetNode { get; }
        public DragInsertPosition DragInsertPosition { get; }
        public DragDropEffects Effect { get => args.Effect; set => args.Effect = value; }
    }

    public static class TreeListDragExtensions
    {
        /// <summary>The drag read against the tree list; the stand-in drops onto the node under the mouse, as a child.</summary>
        public static DXDragEventArgs GetDXDragEventArgs(this DragEventArgs e, TreeList treeList)
        {
            var node = e.Data?.GetData(typeof(TreeListNode)) as TreeListNode;
            var target = treeList.GetNodeAt(treeList.PointToClient(new Point(e.X, e.Y)));
            return new DXDragEventArgs(e, node, target, target == null ? DragInsertPosition.None : DragInsertPosition.AsChild);
        }
    }

    /// <summary>Runs an operation on every node of a tree list.</summary>
    public class TreeListNodesIterator
    {
        readonly TreeList treeList;
        public TreeListNodesIterator(TreeList treeList) { this.treeList = treeList; }
        public void DoOperation(TreeListOperation operation)
        {
            foreach (var node in treeList.AllNodes()) operation.Execute(node);
        }
    }

    public partial class TreeList
    {
        int updateCount, reloadLockCount;

        public event CompareNodeValuesEventHandler CompareNodeValues;
        public event CustomRowFilterEventHandler CustomRowFilter;
        public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;
        public event EventHandler HiddenEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public TreeListNodesIterator NodesIterator => new TreeListNodesIterator(this);

        public void BeginUpdate() => updateCount++;
        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) Invalidate();
        }

        /// <summary>Holds back rebuilding the nodes from the data source until the matching unlock.</summary>
        public void LockReloadNodes() => reloadLockCount++;
        public void UnlockReloadNodes()
        {
            if (reloadLockCount > 0 && --reloadLockCount == 0) DataSource = dataSource;
        }

        /// <summary>Opens the in-place editor of the focused node; the stand-in has none.</summary>
        public void ShowEditor() { }

        public TreeListNode GetNodeAt(int x, int y) => CalcHitInfo(new Point(x, y)).Node;
        public TreeListNode GetNodeAt(Point point) => CalcHitInfo(point).Node;

        /// <summary>The node whose key field (KeyFieldName) holds the value.</summary>
        public TreeListNode FindNodeByKeyID(object keyID) => AllNodes().FirstOrDefault(n => Equals(GetKeyValue(n), keyID));

        internal object GetKeyValue(TreeListNode node)
        {
            object record = GetDataRecordByNode(node);
            return record == null ? null : TypeDescriptor.GetProperties(record)[KeyFieldName]?.GetValue(record);
        }

        internal IEnumerable<TreeListNode> AllNodes() => VisibleNodes(true);

        internal TreeListNode GetPrevVisibleNode(TreeListNode node)
        {
            var visible = VisibleNodes(false);
            int index = visible.IndexOf(node);
            return index > 0 ? visible[index - 1] : null;
        }
    }
}
