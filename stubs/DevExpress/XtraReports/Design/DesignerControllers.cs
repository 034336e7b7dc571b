// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    /// <summary>The drop-down tree of the report's controls a property editor picks a control from.</summary>
    public class XRControlTreeViewController : IDisposable
    {
        private XRControlTreeView treeView;

        public XRControlTreeViewController(IServiceProvider serviceProvider) { ServiceProvider = serviceProvider; }
        public XRControlTreeViewController(IServiceProvider serviceProvider, XRControl rootControl) : this(serviceProvider) { RootControl = rootControl; }
        protected IServiceProvider ServiceProvider { get; }
        protected XRControl RootControl { get; }
        protected ITypeDescriptorContext Context { get; private set; }
        protected IWindowsFormsEditorService EditorService { get; private set; }
        public XRControl EditValue { get; protected set; }
        /// <summary>Whether the tree starts with a "none" entry (the stand-in's tree has none).</summary>
        public bool AddNoneNode { get; set; }
        /// <summary>Raised before a picked control becomes EditValue; a handler may cancel.</summary>
        public event CancelEventHandler EditValueChanging;

        public void Start(ITypeDescriptorContext context, IWindowsFormsEditorService editorService, XRControl editValue)
        {
            Context = context;
            EditorService = editorService;
            EditValue = editValue;
            if (treeView == null) return;
            treeView.Nodes.Clear();
            if (RootControl != null) AddNodes(treeView.Nodes, RootControl);
            treeView.ExpandAll();
            treeView.Invalidate();
        }

        /// <summary>Fills the tree with the root control's controls; a click on one picks it.</summary>
        public void CaptureTreeList(XRControlTreeView treeView)
        {
            this.treeView = treeView;
            treeView.MouseClick += (s, e) => Pick(treeView.CalcHitInfo(e.Location).Node?.Tag as XRControl);
        }

        private void AddNodes(DevExpress.XtraTreeList.Nodes.TreeListNodes nodes, XRControl parent)
        {
            var items = new System.Collections.ArrayList(parent.Controls);
            FilterComponents(items);
            var comparer = GetComparer();
            if (comparer != null) items.Sort(comparer);
            (comparer as IDisposable)?.Dispose();
            foreach (XRControl control in items)
            {
                var node = new DevExpress.XtraTreeList.Nodes.TreeListNode { Text = control.Name ?? control.GetType().Name, Tag = control };
                nodes.Add(node);
                if (control == EditValue) treeView.FocusedNode = node;
                AddNodes(node.Nodes, control);
            }
        }

        private void Pick(XRControl control)
        {
            if (control == null) return;
            var previous = EditValue;
            EditValue = control;
            var args = new CancelEventArgs();
            EditValueChanging?.Invoke(this, args);
            if (args.Cancel) { EditValue = previous; return; }
            CloseDropDown();
        }

        /// <summary>Removes from the list the controls the tree must not offer.</summary>
        protected virtual void FilterComponents(System.Collections.ArrayList items) { }
        /// <summary>The order of the controls under one node; null keeps their order in the report.</summary>
        protected virtual System.Collections.IComparer GetComparer() => null;

        public void Dispose() => treeView = null;

        protected virtual void CloseDropDown() => EditorService?.CloseDropDown();
    }

    /// <summary>The smart-tag glyph shown beside a selected control.</summary>
    public class SmartTagSelectionItem
    {
        public SmartTagSelectionItem(XRControl control, XRControlDesignerBase designer, bool rightToLeft)
        {
            fControl = control;
            Designer = designer;
            RightToLeft = rightToLeft;
        }

        protected XRControl fControl;
        protected XRControlDesignerBase Designer { get; }
        protected bool RightToLeft { get; }
        protected IBandViewInfoService svcBandViewInfo =>
            fControl?.Site?.GetService(typeof(IBandViewInfoService)) as IBandViewInfoService;

        /// <summary>Where the glyph goes, given its rectangle at the control's corner.</summary>
        protected virtual RectangleF GetRectangleRelativeToView(RectangleF baseRect) => baseRect;
    }
}
