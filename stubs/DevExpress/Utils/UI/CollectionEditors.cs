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
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
        private readonly Button add = new Button { Text = "Add" }, remove = new Button { Text = "Remove" };
        private object editValue;

        public CollectionEditorFormBase(IServiceProvider serviceProvider, CollectionEditor editor)
        {
            this.editor = editor;
            ServiceProvider = serviceProvider;
            buttons.Controls.Add(add);
            buttons.Controls.Add(remove);
            Controls.Add(properties);
            Controls.Add(items);
            Controls.Add(buttons);
            items.SelectedIndexChanged += (s, e) => properties.SelectedObject = (items.SelectedItem as Entry)?.Item;
            properties.PropertyValueChanged += (s, e) => Relist(items.SelectedIndex);
            add.Click += (s, e) => { if (editValue is IList list) { list.Add(editor.CreateItem()); Relist(list.Count - 1); } };
            remove.Click += (s, e) =>
            {
                if (editValue is IList list && items.SelectedItem is Entry entry) { list.Remove(entry.Item); Relist(Math.Min(items.SelectedIndex, list.Count - 1)); }
            };
        }
        protected IServiceProvider ServiceProvider { get; }

        /// <summary>The collection the dialog edits; its items are listed by the editor's item names.</summary>
        public object EditValue
        {
            get => editValue;
            set
            {
                editValue = value;
                add.Enabled = remove.Enabled = value is IList list && !list.IsReadOnly && !list.IsFixedSize;
                Relist(0);
            }
        }

        /// <summary>Lists the collection's items again by their names and selects the one at index.</summary>
        private void Relist(int index)
        {
            items.Items.Clear();
            if (editValue is IEnumerable list)
            {
                int i = 0;
                foreach (var item in list) items.Items.Add(new Entry(item, editor.ItemName(item, i++)));
            }
            if (items.Items.Count > 0) items.SelectedIndex = Math.Max(0, Math.Min(index, items.Items.Count - 1));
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
