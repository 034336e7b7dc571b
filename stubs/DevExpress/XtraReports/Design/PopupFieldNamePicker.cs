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

        public PopupFieldNamePicker()
        {
            BorderStyle = BorderStyle.None;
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
            if (dataSource != null)
                foreach (PropertyDescriptor field in ListBindingHelper.GetListItemProperties(dataSource, dataMember ?? string.Empty, null))
                    Items.Add(field.Name);
            SelectedIndex = value is string name ? Items.IndexOf(name) : -1;
        }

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
