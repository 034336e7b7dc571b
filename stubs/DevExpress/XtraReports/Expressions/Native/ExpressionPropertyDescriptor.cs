// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Expressions.Native
{
    /// <summary>A property of the property grid whose value is the expression bound to a control's property
    /// (for one event): setting it adds or replaces the binding, an empty value or a reset removes it.</summary>
    public abstract class ExpressionPropertyDescriptor : PropertyDescriptor
    {
        protected ExpressionPropertyDescriptor(string eventName, string propertyPath, string name, Attribute[] attrs, ExpressionBindingCollection expressionBindings)
            : base(name, attrs)
        {
            EventName = eventName;
            PropertyPath = propertyPath;
            ExpressionBindings = expressionBindings;
        }

        public string EventName { get; }
        public string PropertyPath { get; }
        protected ExpressionBindingCollection ExpressionBindings { get; }

        protected int GetExpressionIndex(string propertyName)
        {
            for (int i = 0; i < ExpressionBindings.Count; i++)
                if (ExpressionBindings[i].EventName == EventName && ExpressionBindings[i].PropertyName == propertyName) return i;
            return -1;
        }

        protected static ISite GetSite(IComponent component) => component?.Site;
        /// <summary>The descriptor's name for a property path: the path itself.</summary>
        protected static string GetName(string propertyPath) => propertyPath;

        public override Type ComponentType => typeof(XRControl);
        public override bool IsReadOnly => false;
        public override Type PropertyType => typeof(string);

        public override object GetValue(object component)
        {
            int i = GetExpressionIndex(PropertyPath);
            return i >= 0 ? ExpressionBindings[i].Expression : null;
        }

        public override void SetValue(object component, object value)
        {
            int i = GetExpressionIndex(PropertyPath);
            string expression = value as string;
            if (string.IsNullOrEmpty(expression)) { if (i >= 0) ExpressionBindings.RemoveAt(i); }
            else if (i >= 0) ExpressionBindings[i].Expression = expression;
            else ExpressionBindings.Add(new ExpressionBinding(EventName, PropertyPath, expression));
            OnValueChanged(component, EventArgs.Empty);
        }

        public override void ResetValue(object component)
        {
            int i = GetExpressionIndex(PropertyPath);
            if (i >= 0) ExpressionBindings.RemoveAt(i);
        }

        public override bool CanResetValue(object component) => GetExpressionIndex(PropertyPath) >= 0;
        public override bool ShouldSerializeValue(object component) => false;
    }
}
