// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only. A collection property editor: opens a CollectionEditorFormBase on the collection.
using System;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Utils.UI;

namespace DevExpress.XtraReports.Design
{
    public class CollectionEditor : UITypeEditor
    {
        public CollectionEditor(Type type) { CollectionType = type; }
        protected Type CollectionType { get; }
        public bool SelectPrimarySelection { get; set; }

        protected virtual CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider)
            => new CollectionEditorFormBase(serviceProvider, this);
        protected virtual string GetItemName(object item, int index)
            => (item as IComponent)?.Site?.Name ?? Convert.ToString(item);
        internal string ItemName(object item, int index) => GetItemName(item, index);
        /// <summary>The type of the items the dialog adds: the collection's indexer type.</summary>
        protected virtual Type CreateCollectionItemType()
            => CollectionType?.GetProperty("Item", new[] { typeof(int) })?.PropertyType ?? typeof(object);
        internal object CreateItem() => Activator.CreateInstance(CreateCollectionItemType());

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.Modal;
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (var form = CreateCollectionForm(provider))
            {
                form.EditValue = value;
                form.ShowDialog();
            }
            return value;
        }
    }

    // The report designer's collection dialogs: each opens the plain collection dialog.
    public class ParameterCollectionEditorForm : CollectionEditorFormBase
    {
        public ParameterCollectionEditorForm(IServiceProvider serviceProvider, CollectionEditor editor) : base(serviceProvider, editor) { }
    }

    public class ParameterBindingCollectionEditorForm : CollectionEditorFormBase
    {
        public ParameterBindingCollectionEditorForm(IServiceProvider serviceProvider, CollectionEditor editor) : base(serviceProvider, editor) { }
    }

    public class SubBandCollectionEditorForm : CollectionEditorFormBase
    {
        public SubBandCollectionEditorForm(IServiceProvider serviceProvider, CollectionEditor editor) : base(serviceProvider, editor) { }
    }

    public class CalculatedFieldCollectionEditorForm : CollectionEditorFormBase
    {
        public CalculatedFieldCollectionEditorForm(IServiceProvider serviceProvider, CollectionEditor editor) : base(serviceProvider, editor) { }
    }

    public class GroupFieldCollectionEditorForm : CollectionEditorFormBase
    {
        public GroupFieldCollectionEditorForm(IServiceProvider serviceProvider, CollectionEditor editor) : base(serviceProvider, editor) { }
    }
}
