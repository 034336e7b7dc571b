// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The expression editor control (the edited text above the documentation) and the documentation control
// (categories on the left; the entries of the chosen category, a search box and the entry's description).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraReports.Native.ExpressionEditor
{
    /// <summary>The edited expression's text box; the caret is where the selection starts.</summary>
    [ToolboxItem(false)]
    public class ExpressionRichEdit : MemoEdit
    {
        public int CaretPosition => SelectionStart;
    }

    [ToolboxItem(false)]
    public class ExpressionEditorControl : XtraUserControl
    {
        private ExpressionDocumentationControl documentationControl;
        private ExpressionEditorController controller;

        public ExpressionEditorControl()
        {
            SplitContainer = new SplitContainerControl { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            RichEdit = new ExpressionRichEdit { Dock = DockStyle.Fill };
            SplitContainer.Panel1.Controls.Add(RichEdit);
            Controls.Add(SplitContainer);
        }

        public SplitContainerControl SplitContainer { get; }
        public ExpressionRichEdit RichEdit { get; }
        public ListBox AutoComplete { get; } = new ListBox { Visible = false };
        public ToolTipController ToolTipController { get; } = new ToolTipController();
        public ExpressionEditorContext Context { get; set; }
        public string Expression { get => RichEdit.Text; set => RichEdit.Text = value; }

        /// <summary>Created on first use (from CreateDocumentationControl) and shown below the text.</summary>
        public ExpressionDocumentationControl DocumentationControl
        {
            get
            {
                if (documentationControl == null)
                {
                    documentationControl = CreateDocumentationControl();
                    documentationControl.Dock = DockStyle.Fill;
                    SplitContainer.Panel2.Controls.Add(documentationControl);
                }
                return documentationControl;
            }
        }

        public ExpressionEditorController Controller => controller ?? (controller = CreateController());

        protected virtual ExpressionDocumentationControl CreateDocumentationControl() => new ExpressionDocumentationControl(new ExpressionEditorColorProvider());
        protected virtual ExpressionEditorController CreateController() => new ExpressionEditorController(RichEdit, AutoComplete, DocumentationControl, ToolTipController, Context);

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            _ = Controller;
        }
    }

    [ToolboxItem(false)]
    public class ExpressionDocumentationControl : XtraUserControl
    {
        private readonly Panel itemListHost = new Panel { Dock = DockStyle.Fill };
        private readonly TreeList itemsTreeList = new TreeList { Dock = DockStyle.Fill };
        private readonly TextBox search = new TextBox { Dock = DockStyle.Top };
        private readonly bool built;
        private ILookup<string, ItemInfoBase> items = Enumerable.Empty<ItemInfoBase>().ToLookup(i => i.Category);
        private Control currentEdit;
        protected readonly TreeList treeListCategories = new TreeList { Dock = DockStyle.Left, Width = 150 };
        protected readonly RichEditControl description = new RichEditControl { Dock = DockStyle.Bottom, Height = 80 };
        protected readonly LayoutControlItem layoutItemDescription;
        protected readonly LayoutControlItem layoutItemItemList;
        protected readonly LayoutControlItem layoutItemSearch;

        /// <summary>
        /// This stub ignores colorProvider, so no syntax coloring comes from it. DevExpress uses
        /// the provider to color the expression editor's text.
        /// </summary>
        public ExpressionDocumentationControl(IExpressionEditorColorProvider colorProvider)
        {
            layoutItemItemList = new LayoutControlItem { Control = itemListHost };
            layoutItemSearch = new LayoutControlItem { Control = search };
            layoutItemDescription = new LayoutControlItem { Control = description };
            itemListHost.Controls.Add(itemsTreeList);
            Controls.Add(itemListHost);
            Controls.Add(search);
            Controls.Add(description);
            Controls.Add(treeListCategories);
            treeListCategories.FocusedNodeChanged += (s, e) => { OnTreeListCategoryChanged(e.Node?.Text); PerformLayout(); };
            itemsTreeList.FocusedNodeChanged += (s, e) => OnItemsTreeListFocusedNodeChanged();
            itemsTreeList.MouseDoubleClick += (s, e) =>
            {
                if (itemsTreeList.CalcHitInfo(e.Location).Node?.Tag is ItemInfoBase item) OnElementSelected(new IntelliElementSelectedEventArgs(item.Name));
            };
            search.TextChanged += (s, e) => FillItems(treeListCategories.FocusedNode?.Text);
            currentEdit = itemsTreeList;
            built = true;
        }

        public event EventHandler<IntelliElementSelectedEventArgs> ElementSelected;

        /// <summary>Lists the categories of the functions and items; the first one is chosen.</summary>
        public virtual void Initialize(IEnumerable<FunctionInfo> functions, ILookup<string, ItemInfoBase> items)
        {
            this.items = functions.Cast<ItemInfoBase>().Concat(items.SelectMany(g => g)).ToLookup(i => i.Category);
            treeListCategories.Nodes.Clear();
            foreach (var group in this.items) treeListCategories.AppendNode(new object[] { group.Key }, null);
            treeListCategories.FocusedNode = treeListCategories.Nodes.FirstNode;
            treeListCategories.Invalidate();
        }

        /// <summary>The control that lists a category's entries: the base list, filled with them.</summary>
        protected virtual Control GetEditForCategory(string category)
        {
            FillItems(category);
            return itemsTreeList;
        }

        /// <summary>Shows the category's list in place of the previous one.</summary>
        protected virtual void OnTreeListCategoryChanged(string newCategory)
        {
            Control edit = newCategory == null ? itemsTreeList : GetEditForCategory(newCategory);
            if (edit == currentEdit) return;
            currentEdit.Visible = false;
            currentEdit = edit;
            if (edit.Parent != itemListHost) itemListHost.Controls.Add(edit);
            edit.Dock = DockStyle.Fill;
            edit.Visible = true;
        }

        protected void OnItemsTreeListFocusedNodeChanged() =>
            description.Text = (itemsTreeList.FocusedNode?.Tag as ItemInfoBase)?.Description ?? string.Empty;

        protected void OnElementSelected(IntelliElementSelectedEventArgs e) => ElementSelected?.Invoke(this, e);

        /// <summary>Controls a derived control adds stay hidden until their category is chosen.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (built) e.Control.Visible = false;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            if (built)
            {
                description.Visible = layoutItemDescription.Visibility != LayoutVisibility.Never;
                search.Visible = layoutItemSearch.Visibility != LayoutVisibility.Never;
            }
            base.OnLayout(e);
        }

        private void FillItems(string category)
        {
            itemsTreeList.Nodes.Clear();
            if (category != null)
                foreach (var item in items[category].Where(i => search.Text.Length == 0 || (i.Name ?? string.Empty).IndexOf(search.Text, StringComparison.OrdinalIgnoreCase) >= 0))
                    itemsTreeList.AppendNode(new object[] { item.Name }, null).Tag = item;
            itemsTreeList.Invalidate();
        }
    }
}
