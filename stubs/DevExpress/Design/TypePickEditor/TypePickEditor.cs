// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A drop-down property editor that picks a component of a given type (e.g. a data source) from the
// designer's container, shown as a tree in a panel, optionally with a link that adds a new one.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.Design.TypePickEditor
{
    public abstract class TreeViewTypePickEditor : UITypeEditor
    {
        protected abstract TypePickerTreeView CreateTypePicker(IServiceProvider provider);
        protected abstract TypePickerPanel CreatePickerPanel(TypePickerTreeView picker, IServiceProvider provider);

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.DropDown;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var editorService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (editorService == null) return value;
            var picker = CreateTypePicker(provider);
            using (var panel = CreatePickerPanel(picker, provider))
            {
                panel.Start(context, provider, editorService, value);
                editorService.DropDownControl(panel);
                return panel.EditValue;
            }
        }
    }

    /// <summary>The components of the designer's container that are of the picker's type, "(none)" first.</summary>
    [ToolboxItem(false)]
    public class TypePickerTreeView : TreeView
    {
        public TypePickerTreeView(Type type, string rootText)
        {
            PickType = type;
            RootText = rootText;
            BorderStyle = BorderStyle.None;
            Dock = DockStyle.Fill;
        }

        public Type PickType { get; }
        public string RootText { get; }

        internal void Fill(IServiceProvider provider, object value)
        {
            Nodes.Clear();
            Nodes.Add(new TreeNode("(none)"));
            var root = Nodes.Add(RootText);
            var host = provider?.GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (host != null)
                foreach (IComponent component in host.Container.Components)
                    if (PickType.IsInstanceOfType(component))
                    {
                        var node = root.Nodes.Add(component.Site?.Name ?? component.ToString());
                        node.Tag = component;
                        if (component == value) SelectedNode = node;
                    }
            root.Expand();
        }
    }

    [ToolboxItem(false)]
    public class TypePickerPanel : UserControl
    {
        private IWindowsFormsEditorService editorService;
        protected ITypeDescriptorContext context;

        public TypePickerPanel(TypePickerTreeView treeView)
        {
            TreeView = treeView;
            Controls.Add(treeView);
            treeView.NodeMouseClick += (s, e) =>
            {
                if (e.Node.Nodes.Count > 0) return;
                EditValue = e.Node.Tag;
                CloseDropDown();
            };
        }

        protected TypePickerTreeView TreeView { get; }
        protected IServiceProvider Provider { get; private set; }
        public object EditValue { get; private set; }

        public void Start(ITypeDescriptorContext context, IServiceProvider provider, IWindowsFormsEditorService editorService, object value)
        {
            this.context = context;
            Provider = provider;
            this.editorService = editorService;
            EditValue = value;
            TreeView.Fill(provider, value);
        }

        protected void CloseDropDown() => editorService?.CloseDropDown();
    }

    /// <summary>A type picker panel with a link that adds a new data source.</summary>
    public abstract class DataSourcePickerPanelBase : TypePickerPanel
    {
        private readonly LinkLabel link;

        protected DataSourcePickerPanelBase(TypePickerTreeView treeView, string hyperLinkText) : base(treeView)
        {
            link = new LinkLabel { Text = hyperLinkText, Dock = DockStyle.Bottom };
            link.LinkClicked += (s, e) => OnHyperLinkClick(s, e);
            Controls.Add(link);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            link.Visible = CanAddNewDataSource(context?.Instance);
        }

        protected abstract bool CanAddNewDataSource(object instance);
        protected abstract void OnHyperLinkClick(object sender, LinkLabelLinkClickedEventArgs e);
    }
}
