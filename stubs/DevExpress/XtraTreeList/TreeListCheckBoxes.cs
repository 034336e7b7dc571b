// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The tree list's check boxes, custom nodes and in-place editors: their events and data.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>Asks whether a node's check state may change, and to what.</summary>
    public class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState prevState, CheckState state) : base(node)
        {
            PrevState = prevState;
            State = state;
        }
        public CheckState PrevState { get; }
        public CheckState State { get; set; }
        public bool CanCheck { get; set; } = true;
    }

    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);

    /// <summary>Lets a handler paint a node's check box (Handled: the default painting is skipped).</summary>
    public class CustomDrawNodeCheckBoxEventArgs : NodeEventArgs
    {
        public CustomDrawNodeCheckBoxEventArgs(TreeListNode node) : base(node) { }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawNodeCheckBoxEventHandler(object sender, CustomDrawNodeCheckBoxEventArgs e);

    /// <summary>Asks whether a node may expand.</summary>
    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { }
        public bool CanExpand { get; set; } = true;
    }

    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    /// <summary>Asks for the editor of one cell.</summary>
    public class GetCustomNodeCellEditEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column) : base(node) { Column = column; }
        public TreeListColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    /// <summary>Lets a handler create the node object the tree list adds.</summary>
    public class CreateCustomNodeEventArgs : EventArgs
    {
        public CreateCustomNodeEventArgs(int nodeID, TreeListNodes owner, object tag)
        {
            NodeID = nodeID;
            Owner = owner;
            Tag = tag;
        }
        public int NodeID { get; }
        public TreeListNodes Owner { get; }
        public object Tag { get; }
        public TreeListNode Node { get; set; }
    }

    public delegate void CreateCustomNodeEventHandler(object sender, CreateCustomNodeEventArgs e);

    public enum DragNodesMode { None, Single, Multiple }

    public class TreeListOptionsDragAndDrop
    {
        public DragNodesMode DragNodesMode { get; set; }
        public bool ExpandNodeOnDrag { get; set; } = true;
    }

    public partial class TreeList
    {
        /// <summary>The data field that holds each node's check state.</summary>
        public string CheckBoxFieldName { get; set; }
        /// <summary>The data field that holds the key of each node's parent.</summary>
        public string ParentFieldName { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
        public event CreateCustomNodeEventHandler CreateCustomNode;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event BeforeExpandEventHandler BeforeExpand;
        public event CheckNodeEventHandler BeforeCheckNode;
        public event NodeEventHandler AfterCheckNode;
        public event CustomDrawNodeCheckBoxEventHandler CustomDrawNodeCheckBox;
        public event CancelEventHandler ShowingEditor;

        public TreeListNode FindNode(Predicate<TreeListNode> match) => AllNodes().FirstOrDefault(n => match(n));
        /// <summary>Rebuilds the nodes from the data source.</summary>
        public void RefreshDataSource() => DataSource = DataSource;
        public void CollapseAll()
        {
            foreach (var node in AllNodes()) node.Expanded = false;
            Invalidate();
        }
        /// <summary>Expands the nodes above the level (the root nodes are level 0).</summary>
        public void ExpandToLevel(int level)
        {
            foreach (var node in AllNodes()) node.Expanded = node.Level < level;
            Invalidate();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        public CheckState CheckState { get; set; }
        public bool Checked { get => CheckState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public TreeListNode LastNode => Nodes.LastNode;
        public void Expand() => Expanded = true;
        /// <summary>Unchecks the node's child nodes, at every depth.</summary>
        public void UncheckAll()
        {
            foreach (var child in Nodes)
            {
                child.CheckState = CheckState.Unchecked;
                child.UncheckAll();
            }
        }
    }
}

namespace DevExpress.DataAccess.UI.Native
{
    /// <summary>A tree list node that shows an expand button before its children are loaded.</summary>
    public class ExpandableTreeListNode : TreeListNode
    {
        public ExpandableTreeListNode(int id, TreeListNodes owner)
        {
            Id = id;
        }
    }
}
