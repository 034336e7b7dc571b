// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Expression bindings in the property grid: bindable properties (none known), reading, setting and resetting bindings.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Expressions
{
    /// <summary>How a property binds: the events whose bindings set it, its bindable sub-properties, its group and order.</summary>
    public class ExpressionBindingDescription
    {
        public ExpressionBindingDescription(string[] eventNames, bool bindable, string[] bindableProperties, string scopeName, int position)
        {
            EventNames = eventNames ?? new string[0];
            Bindable = bindable;
            BindableProperties = bindableProperties ?? new string[0];
            ScopeName = scopeName;
            Position = position;
        }
        public string[] EventNames { get; }
        public bool Bindable { get; }
        public string[] BindableProperties { get; }
        public string ScopeName { get; }
        public int Position { get; }
    }

    /// <summary>The binding descriptions of control properties; the stand-in registers none.</summary>
    public static class ExpressionBindingDescriptor
    {
        public static bool TryGetPropertyDescription(Type componentType, string propertyName, out ExpressionBindingDescription description)
        {
            description = null;
            return false;
        }
    }

    public static class ExpressionHelper
    {
        static IEnumerable<XRControl> Controls(object[] components) => (components ?? new object[0]).OfType<XRControl>();
        static IEnumerable<ExpressionBinding> Bindings(object[] components) => Controls(components).SelectMany(c => c.ExpressionBindings);
        static bool IsChild(string propertyName, string fieldName) => propertyName != null && propertyName.StartsWith(fieldName + ".");

        public static bool SupportExpression(DataBindingMode mode, object[] components) =>
            mode.HasExpressions() && components != null && components.Length > 0 && components.All(c => c is XRControl);

        public static ExpressionBindingDescription GetExpressionBindingDescription(XRControl control, ref string fieldName)
        {
            string subfield = null;
            return GetExpressionBindingDescription(control, ref fieldName, ref subfield, out _);
        }

        /// <summary>The description of the control's property named fieldName (null when it has none).</summary>
        public static ExpressionBindingDescription GetExpressionBindingDescription(XRControl control, ref string fieldName, ref string subfield, out bool subfieldUnverified)
        {
            subfieldUnverified = false;
            // The stub's descriptor knows no property, so this always returns null here. In
            // DevExpress, a control's bindable properties, such as a label's Text, get a
            // description.
            return control != null && ExpressionBindingDescriptor.TryGetPropertyDescription(control.GetType(), fieldName, out var description) ? description : null;
        }

        public static string GetPropertyName(string fieldName, string name) =>
            string.IsNullOrEmpty(name) || name == fieldName ? fieldName : fieldName + "." + name;

        public static bool HasExpressionFromFieldName(object[] components, string propertyName) =>
            Bindings(components).Any(b => b.PropertyName == propertyName);

        public static bool HasExpression(object[] components, string fieldName, bool includeChildren) =>
            Bindings(components).Any(b => b.PropertyName == fieldName || includeChildren && IsChild(b.PropertyName, fieldName));

        public static bool HasChildBinding(object[] components, string fieldName) =>
            Bindings(components).Any(b => IsChild(b.PropertyName, fieldName));

        /// <summary>The expression the components share for the property and event (null when they differ).</summary>
        public static object GetExpressionsAggregateValue(object[] components, string fieldName, string name, string eventName)
        {
            string property = GetPropertyName(fieldName, name);
            var values = Controls(components).Select(c => c.ExpressionBindings[eventName, property]?.Expression ?? string.Empty).Distinct().ToArray();
            return values.Length == 1 ? values[0] : null;
        }

        /// <summary>Sets (or, for an empty expression, removes) the components' binding of the property for the event.</summary>
        public static void SetExpressions(IServiceProvider serviceProvider, object[] components, string fieldName, string name, string eventName, string expression)
        {
            string property = GetPropertyName(fieldName, name);
            var changes = serviceProvider?.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            foreach (var c in Controls(components))
            {
                changes?.OnComponentChanging(c, null);
                c.ExpressionBindings.RemoveExpression(eventName, property);
                if (!string.IsNullOrEmpty(expression)) c.ExpressionBindings.AddExpression(eventName, property, expression);
                changes?.OnComponentChanged(c, null, null, null);
            }
        }

        /// <summary>Removes the components' bindings of the property and of its sub-properties.</summary>
        public static void ResetExpressions(IServiceProvider serviceProvider, object[] components, string fieldName, ExpressionBindingDescription description)
        {
            var changes = serviceProvider?.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            foreach (var c in Controls(components))
            {
                changes?.OnComponentChanging(c, null);
                foreach (var b in c.ExpressionBindings.Where(x => x.PropertyName == fieldName || IsChild(x.PropertyName, fieldName)).ToArray())
                    c.ExpressionBindings.Remove(b);
                changes?.OnComponentChanged(c, null, null, null);
            }
        }

        public static Color GetExpressionColor(UserLookAndFeel lookAndFeel) => SystemColors.Highlight;
    }

    /// <summary>One property of several components: reads the first, writes all.</summary>
    public class ExpressionBindingMultiObjectPropertyDescriptor : PropertyDescriptor
    {
        readonly PropertyDescriptor[] descriptors;
        public ExpressionBindingMultiObjectPropertyDescriptor(PropertyDescriptor[] descriptors) : base(descriptors[0].Name, null) { this.descriptors = descriptors; }
        static object Item(object component, int i) => component is object[] a ? a[i] : component;
        public override Type ComponentType => descriptors[0].ComponentType;
        public override Type PropertyType => descriptors[0].PropertyType;
        public override bool IsReadOnly => descriptors.Any(d => d.IsReadOnly);
        public override bool CanResetValue(object component) => false;
        public override object GetValue(object component) => descriptors[0].GetValue(Item(component, 0));
        public override void SetValue(object component, object value) { for (int i = 0; i < descriptors.Length; i++) descriptors[i].SetValue(Item(component, i), value); }
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) => false;
    }
}
