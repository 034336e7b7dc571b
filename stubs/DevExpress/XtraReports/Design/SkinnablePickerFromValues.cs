// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A drop-down property editor that picks one of a fixed set of values from a list box.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors;

namespace DevExpress.XtraReports.Design
{
    public abstract class SkinnablePickerFromValuesEditor : UITypeEditor
    {
        protected abstract SkinnablePickerFromValuesControl CreatePickerControl(ITypeDescriptorContext context, object value);

        protected bool IsContextInvalid(ITypeDescriptorContext context) => context == null || context.Instance == null;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) =>
            IsContextInvalid(context) ? base.GetEditStyle(context) : UITypeEditorEditStyle.DropDown;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var editorService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (editorService == null) return value;
            using (var picker = CreatePickerControl(context, value))
            {
                picker.Start(editorService);
                editorService.DropDownControl(picker);
                return picker.EditValue;
            }
        }
    }

    [ToolboxItem(false)]
    public class SkinnablePickerFromValuesControl : XtraUserControl
    {
        private IWindowsFormsEditorService editorService;
        protected ListBoxControl listBox;
        protected readonly ICollection values;

        public SkinnablePickerFromValuesControl(SkinnablePickerFromValuesEditor editor, object editValue, ICollection values)
        {
            Editor = editor;
            EditValue = editValue;
            this.values = values;
            InitializeListBox();
            listBox.Dock = DockStyle.Fill;
            listBox.SelectedItem = editValue;
            listBox.Click += (s, e) => { if (listBox.SelectedItem != null) EditValue = listBox.SelectedItem; editorService?.CloseDropDown(); };
            Controls.Add(listBox);
        }

        protected SkinnablePickerFromValuesEditor Editor { get; }
        public object EditValue { get; private set; }

        protected virtual void InitializeListBox()
        {
            listBox = new ListBoxControl();
            foreach (object item in values) listBox.Items.Add(item);
        }

        public void Start(IWindowsFormsEditorService editorService) => this.editorService = editorService;
    }
}
