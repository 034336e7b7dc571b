/*
 * A top-level property-grid row for one event name (its Name) whose displayed value is always an
 * empty string and which is never serialized. Its only working operation is reset. Reset removes
 * every expression binding on the control whose event name matches, case-insensitively, inside a
 * single undoable designer transaction.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Expressions {
    public class RootExpressionPropertyDescriptor : PropertyDescriptor {
        public RootExpressionPropertyDescriptor(string name, Attribute[] attrs) : base(name, attrs) {}
        public override Type ComponentType {
            get { return typeof(XRControl); }
        }
        public override Type PropertyType {
            get { return typeof(string); }
        }
        public override bool IsReadOnly {
            get { return false; }
        }
        public override bool ShouldSerializeValue(object component) {
            return false;
        }
        public override bool CanResetValue(object component) {
            // Reset is offered only for controls that have at least one expression.
            return component is XRControl && ((XRControl)component).HasExpressions;
        }
        public override object GetValue(object component) {
            return String.Empty;
        }
        /// <summary>
        /// Components that are not XRControl are ignored.
        /// </summary>
        public override void ResetValue(object component) {
            if(component is XRControl) {
                XRControl control = (XRControl)component;
                string desc = string.Format("Set property '{0}'", Name);
                new ExpressionBindingEditHelper(control, GetSite(control)).PerformCollectionEditing(() => {
                    // The loop runs backward so RemoveAt never shifts items not yet visited. For
                    // example, with matches at 0 and 1 out of three, i=2 is kept and i=1 then i=0
                    // are removed.
                    for(int i = control.ExpressionBindings.Count - 1; i >= 0; i--) {
                        if(string.Equals(control.ExpressionBindings[i].EventName, Name, StringComparison.OrdinalIgnoreCase)) {
                            control.ExpressionBindings.RemoveAt(i);
                        }
                    }
                }, desc);
            }
        }
        /// <summary>
        /// Values cannot be set through this row; the call is ignored.
        /// </summary>
        public override void SetValue(object component, object value) { }
        /// <summary>
        /// Two descriptors are equal when their names match, and the hash code uses Name to stay
        /// consistent with that.
        /// </summary>
        public override bool Equals(object obj) {
            var another = obj as RootExpressionPropertyDescriptor;
            return another != null && Name == another.Name;
        }
        public override int GetHashCode() {
            return Name.GetHashCode();
        }
    }
}
