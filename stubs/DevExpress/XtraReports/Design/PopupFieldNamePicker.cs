// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only. The tree of a data source's fields that a property editor's drop-down or an
// expression editor picks a field from; in a drop-down, a click or Enter picks the field and closes it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Design
{
    [ToolboxItem(false)]
    public class PopupFieldNamePicker : TreeList
    {
        private IWindowsFormsEditorService editorService;

        public PopupFieldNamePicker() { Columns.Add(new TreeListColumn()); }

        /// <summary>Whether the user picked a field since the last Start.</summary>
        public bool FieldNameSelected { get; private set; }

        /// <summary>Whether the list starts with a "none" entry (the stand-in's list has none).</summary>
        public bool AddNoneNode { get; set; }

        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public TreeListNode SelectedNode => FocusedNode;

        /// <summary>Lists the fields of the data member of the data source, with the current value selected.</summary>
        public void Start(IServiceProvider provider, object dataSource, string dataMember, object value, object options) =>
            Start(new[] { new Pair<object, string>(dataSource, dataMember) }, provider, value as string);

        /// <summary>Lists the fields of each data source's data member, with the named field selected.</summary>
        public void Start(IEnumerable<Pair<object, string>> dataSources, IServiceProvider provider, string selectedField)
        {
            editorService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            FieldNameSelected = false;
            Nodes.Clear();
            TreeListNode selected = null;
            foreach (var pair in dataSources)
            {
                if (pair.First == null) continue;
                foreach (PropertyDescriptor field in ListBindingHelper.GetListItemProperties(pair.First, pair.Second ?? string.Empty, null))
                {
                    var node = new DevExpress.XtraReports.Native.DataMemberListNodeBase(field, true) { Text = field.DisplayName, Tag = field.Name };
                    Nodes.Add(node);
                    if (field.Name == selectedField) selected = node;
                }
            }
            FocusedNode = selected;
            Invalidate();
        }

        /// <summary>As above, with the binding's field (the last part of its data member) selected.</summary>
        public void Start(IEnumerable<Pair<object, string>> dataSources, IServiceProvider provider, DevExpress.Data.Browsing.Design.DesignBinding binding) =>
            Start(dataSources, provider, binding?.DataMember.Substring(binding.DataMember.LastIndexOf('.') + 1));

        /// <summary>The selected field's name.</summary>
        public string GetSelectedDataMember() => FocusedNode?.Tag as string;

        /// <summary>The picked field name.</summary>
        public string EndFieldNamePicker() => GetSelectedDataMember();

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Pick();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter) Pick();
        }

        private void Pick()
        {
            if (FocusedNode == null) return;
            FieldNameSelected = true;
            editorService?.CloseDropDown();
        }
    }
}
