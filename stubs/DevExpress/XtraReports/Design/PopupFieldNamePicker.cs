// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only. The drop-down list of a property editor that picks a field of a data source's
// data member; a click or Enter picks the field and closes the drop-down.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.Design
{
    [ToolboxItem(false)]
    public class PopupFieldNamePicker : ListBox
    {
        private IWindowsFormsEditorService editorService;
        private readonly System.Collections.Generic.List<PropertyDescriptor> fields = new System.Collections.Generic.List<PropertyDescriptor>();
        private DevExpress.XtraEditors.Controls.BorderStyles borderStyle;

        public PopupFieldNamePicker()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.None;
            IntegralHeight = false;
        }

        /// <summary>Whether the user picked a field since the last Start.</summary>
        public bool FieldNameSelected { get; private set; }

        /// <summary>Lists the fields of the data member of the data source, with the current value selected.</summary>
        public void Start(IServiceProvider provider, object dataSource, string dataMember, object value, object options)
        {
            editorService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            FieldNameSelected = false;
            Items.Clear();
            fields.Clear();
            if (dataSource != null)
                foreach (PropertyDescriptor field in ListBindingHelper.GetListItemProperties(dataSource, dataMember ?? string.Empty, null))
                {
                    fields.Add(field);
                    Items.Add(field.Name);
                }
            SelectedIndex = value is string name ? Items.IndexOf(name) : -1;
        }

        /// <summary>Whether the list starts with a "none" entry (the stand-in's list has none).</summary>
        public bool AddNoneNode { get; set; }

        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        /// <summary>Raised when another field is selected; the node carries the field.</summary>
        public event DevExpress.XtraTreeList.FocusedNodeChangedEventHandler FocusedNodeChanged;

        /// <summary>The field under a point of the list.</summary>
        public DevExpress.XtraTreeList.TreeListHitInfo CalcHitInfo(System.Drawing.Point point) =>
            new DevExpress.XtraTreeList.TreeListHitInfo { Node = NodeAt(IndexFromPoint(point)) };

        /// <summary>The selected field's name.</summary>
        public string GetSelectedDataMember() => SelectedItem as string;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            FocusedNodeChanged?.Invoke(this, new DevExpress.XtraTreeList.FocusedNodeChangedEventArgs(null, NodeAt(SelectedIndex)));
        }

        private DevExpress.XtraTreeList.Nodes.TreeListNode NodeAt(int index) =>
            index >= 0 && index < fields.Count ? new DevExpress.XtraReports.Native.DataMemberListNodeBase(fields[index], true) : null;

        /// <summary>The picked field name.</summary>
        public string EndFieldNamePicker() => SelectedItem as string;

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
            if (SelectedItem == null) return;
            FieldNameSelected = true;
            editorService?.CloseDropDown();
        }
    }
}
