// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Smart-tag action lists of designed components and the helper that edits a property through the designer.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.Utils.Design
{
    /// <summary>A smart-tag action list whose items a subclass fills in; property changes go to the edited object.</summary>
    public abstract class ComponentDesignerActionList : DesignerActionList
    {
        protected ComponentDesignerActionList(IComponent component) : base(component) { }

        protected virtual object EditedObject => Component;
        protected IServiceProvider ServiceProvider => Component?.Site;

        protected static DesignerActionPropertyItem CreatePropertyItem(string memberName, string displayName) =>
            new DesignerActionPropertyItem(memberName, displayName);

        protected virtual void SetPropertyValue(object component, string name, object val) =>
            TypeDescriptor.GetProperties(component)[name]?.SetValue(component, val);

        protected void SetPropertyValue(string name, object val) => SetPropertyValue(EditedObject, name, val);

        /// <summary>Adds an item for the property; displayName names the text the item shows.</summary>
        protected void AddPropertyItem(DesignerActionItemCollection actionItems, string memberName, string displayName) =>
            actionItems.Add(new DesignerActionPropertyItem(memberName, displayName));

        protected virtual void FillActionItemCollection(DesignerActionItemCollection actionItems) { }

        /// <summary>Runs before each fill of the items.</summary>

        protected virtual void BeforeFillActionItemCollection() { }

        protected T GetService<T>() where T : class => GetService(typeof(T)) as T;

        public override DesignerActionItemCollection GetSortedActionItems()
        {
            var items = new DesignerActionItemCollection();
            BeforeFillActionItemCollection();
            FillActionItemCollection(items);
            return items;
        }
    }

    public static class EditorContextHelper
    {
        /// <summary>Opens the property's editor for the component; the stand-in opens none.</summary>
        public static void EditValue(IDesigner designer, object component, string propertyName) { }

        /// <summary>Sets the property through its descriptor, raising the designer's change notifications.</summary>
        public static void SetPropertyValue(ComponentDesigner designer, object component, string name, object val)
        {
            var prop = TypeDescriptor.GetProperties(component)[name];
            if (prop == null) return;
            var changes = designer?.Component?.Site?.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            changes?.OnComponentChanging(component, prop);
            object old = prop.GetValue(component);
            prop.SetValue(component, val);
            changes?.OnComponentChanged(component, prop, old, val);
        }

        public static void FireChanged(ComponentDesigner designer, object component)
        {
            var changes = designer?.Component?.Site?.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            changes?.OnComponentChanged(component, null, null, null);
        }
    }
}
