// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The tree list control: a tree of nodes (built by hand or one per item of a list DataSource), shown
// one row per visible node with the first visible column's value, a focused node, a selection and
// hit testing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        private readonly Dictionary<object, object> values = new Dictionary<object, object>();

        public TreeListNode() { Nodes = new TreeListNodes(this); }
        public TreeList TreeList { get; internal set; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; }
        public int Id { get; internal set; } = -1;
        public bool HasChildren => Nodes.Count > 0;
        public bool Expanded { get; set; }
        public bool Selected { get; set; }
        public void ExpandAll() { Expanded = true; foreach (TreeListNode n in Nodes) n.ExpandAll(); }
        public object Tag { get; set; }
        /// <summary>The node's caption (data member pickers show it).</summary>
        public string Text { get; set; }
        public object GetValue(object column) => column != null && values.TryGetValue(column, out var v) ? v : null;
        public void SetValue(object column, object value) { if (column != null) values[column] = value; }
    }

    public class TreeListNodes : List<TreeListNode>
    {
        public TreeListNodes(TreeListNode owner) { Owner = owner; }
        public TreeListNode Owner { get; }
        public TreeListNode FirstNode => Count > 0 ? this[0] : null;
        public TreeListNode LastNode => Count > 0 ? this[Count - 1] : null;
        public new void Add(TreeListNode node)
        {
            node.ParentNode = Owner;
            node.TreeList = Owner?.TreeList;
            base.Add(node);
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public SortOrder SortOrder { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public DevExpress.XtraEditors.Controls.ShowButtonModeEnum ShowButtonMode { get; set; }
    }

    public class TreeListColumnCollection : List<TreeListColumn> { }
}

namespace DevExpress.XtraTreeList
{
    /// <summary>What a point of a tree list is over.</summary>
    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>Asks for the state image a node shows (-1: none).</summary>
    public class GetStateImageEventArgs : EventArgs
    {
        public GetStateImageEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public int NodeImageIndex { get; set; } = -1;
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool KeepSelectedOnClick { get; set; } = true;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool InvertSelection { get; set; }
    }

    public enum FilterMode { Default, Extended }

    public class TreeListOptionsFilter
    {
        public FilterMode FilterMode { get; set; }
    }

    public class TreeListOptionsNavigation
    {
        public bool UseTabKey { get; set; }
    }

    public partial class TreeList : Control
    {
        private readonly TreeListNode root = new TreeListNode();
        private readonly List<TreeListNode> selection = new List<TreeListNode>();
        private TreeListNode focusedNode;
        private object dataSource;

        public TreeList()
        {
            root.TreeList = this;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public TreeListNodes Nodes => root.Nodes;
        /// <summary>The object that lays out the rows.</summary>
        protected virtual ViewInfo.TreeListViewInfo CreateViewInfo() => new ViewInfo.TreeListViewInfo(this);
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();
        public LineStyle TreeLineStyle { get; set; }
        public bool EnableDynamicLoading { get; set; } = true;
        /// <summary>
        /// Neither virtual tree event is ever raised in this stub, so their handlers never run,
        /// unlike a DevExpress tree list that loads its nodes in virtual mode.
        /// </summary>
        public event VirtualTreeGetChildNodesEventHandler VirtualTreeGetChildNodes;
        public event VirtualTreeGetCellValueEventHandler VirtualTreeGetCellValue;
        public void ExpandAll() { foreach (TreeListNode n in VisibleNodes(true)) n.Expanded = true; Invalidate(); }
        public TreeListNode AppendNode(object[] values, TreeListNode parent)
        {
            // Only the first value becomes the node's Text in this stub and the other values are
            // dropped; DevExpress AppendNode stores the values as the node's cell values, one per
            // column.
            var node = new TreeListNode { Text = values != null && values.Length > 0 ? System.Convert.ToString(values[0]) : null };
            (parent?.Nodes ?? Nodes).Add(node);
            Invalidate();
            return node;
        }
        public TreeListNode FindItem(System.Func<TreeListNode, bool> match) => VisibleNodes(true).FirstOrDefault(match);
        public string KeyFieldName { get; set; } = "ID";
        public object StateImageList { get; set; }
        public IReadOnlyList<TreeListNode> Selection => selection;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event GetStateImageEventHandler GetStateImage;
        public event EventHandler SelectionChanged;
        /// <summary>Raised once, when the control is first created.</summary>
        public event EventHandler Load;

        /// <summary>A list whose items become the root nodes (node ID = item index).</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                Nodes.Clear();
                if (value is IEnumerable items)
                {
                    int id = 0;
                    // In this stub the items become flat root nodes, and KeyFieldName and
                    // ParentFieldName are ignored; a bound DevExpress tree list puts each record
                    // under the record whose key matches its parent field value.
                    foreach (object item in items) Nodes.Add(new TreeListNode { Tag = item, Id = id++ });
                }
                Invalidate();
            }
        }

        public TreeListNode FocusedNode
        {
            get => focusedNode;
            set
            {
                if (focusedNode == value) return;
                var old = focusedNode;
                focusedNode = value;
                selection.Clear();
                if (value != null) selection.Add(value);
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
                SelectionChanged?.Invoke(this, EventArgs.Empty);
                Invalidate();
            }
        }

        public void SetFocusedNode(TreeListNode node) => FocusedNode = node;

        public TreeListNode FindNodeByID(int id) => VisibleNodes(true).FirstOrDefault(n => n.Id == id);

        /// <summary>The node whose row holds the point; rows are listed top down, one per visible node.</summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            int row = point.Y / RowHeight;
            var visible = VisibleNodes(false);
            return new TreeListHitInfo { Node = row >= 0 && row < visible.Count ? visible[row] : null };
        }

        /// <summary>The data object a node shows (kept in its Tag).</summary>
        public virtual object GetDataRecordByNode(TreeListNode node) => node?.Tag;
        public object GetFocusedRow() => GetDataRecordByNode(FocusedNode);

        private int RowHeight => Math.Max(1, Font.Height + 4);

        private List<TreeListNode> VisibleNodes(bool all)
        {
            var into = new List<TreeListNode>();
            Collect(Nodes, into, all);
            return into;
        }

        private static void Collect(TreeListNodes nodes, List<TreeListNode> into, bool all)
        {
            foreach (var n in nodes)
            {
                into.Add(n);
                if (all || n.Expanded) Collect(n.Nodes, into, all);
            }
        }

        private string GetDisplayText(TreeListNode node)
        {
            if (node.Text != null) return node.Text;
            var column = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault();
            object value = column != null && node.Tag != null && !string.IsNullOrEmpty(column.FieldName)
                ? TypeDescriptor.GetProperties(node.Tag)[column.FieldName]?.GetValue(node.Tag)
                : node.GetValue(column) ?? node.Tag;
            return value?.ToString() ?? string.Empty;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Load?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            var node = CalcHitInfo(e.Location).Node;
            if (node != null) FocusedNode = node;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = 0;
            foreach (var node in VisibleNodes(false))
            {
                int indent = 0;
                for (var p = node.ParentNode; p != null && p != root; p = p.ParentNode) indent += 16;
                var args = new GetStateImageEventArgs(node);
                // This stub never draws the NodeImageIndex a handler sets; DevExpress draws that
                // image from StateImageList beside the node.
                GetStateImage?.Invoke(this, args);
                var rect = new Rectangle(indent, y, Width - indent, RowHeight);
                if (node == focusedNode) e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
                TextRenderer.DrawText(e.Graphics, GetDisplayText(node), Font, rect,
                    node == focusedNode ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter);
                y += RowHeight;
            }
        }
    }
}
