// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only. The dialog of a collection property editor: the collection's items listed by
// name, with a property grid for the selected one.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Design;

namespace DevExpress.Utils.UI
{
    public class CollectionEditorFormBase : XtraForm
    {
        private readonly CollectionEditor editor;
        private readonly ListBox items = new ListBox { Dock = DockStyle.Left, Width = 220 };
        private readonly PropertyGrid properties = new PropertyGrid { Dock = DockStyle.Fill };
        private object editValue;

        public CollectionEditorFormBase(IServiceProvider serviceProvider, CollectionEditor editor)
        {
            this.editor = editor;
            ServiceProvider = serviceProvider;
            Controls.Add(properties);
            Controls.Add(items);
            items.SelectedIndexChanged += (s, e) => properties.SelectedObject = (items.SelectedItem as Entry)?.Item;
        }
        protected IServiceProvider ServiceProvider { get; }

        /// <summary>The collection the dialog edits; its items are listed by the editor's item names.</summary>
        public object EditValue
        {
            get => editValue;
            set
            {
                editValue = value;
                items.Items.Clear();
                if (value is IEnumerable list)
                {
                    int i = 0;
                    foreach (var item in list) items.Items.Add(new Entry(item, editor.ItemName(item, i++)));
                }
                if (items.Items.Count > 0) items.SelectedIndex = 0;
            }
        }

        private sealed class Entry
        {
            public Entry(object item, string name) { Item = item; Name = name; }
            public object Item { get; }
            public string Name { get; }
            public override string ToString() => Name;
        }
    }
}
