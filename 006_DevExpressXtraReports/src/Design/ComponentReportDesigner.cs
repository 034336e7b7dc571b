/*
 * Hides a report component's properties and events in the property grid. Extender-provided
 * properties are dropped, and every other property is recreated with the attributes from an
 * overridable hook, which makes it non-browsable by default. The filtered set is then handed to
 * XRComponentDesignerBase, and all events are cleared.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
    public class ComponentReportDesigner : ComponentDesigner {
        static void ClearMembers(IDictionary members) {
            members.Clear();
        }
        protected override void PreFilterProperties(IDictionary properties) {
            base.PreFilterProperties(properties);
            var entries = new DictionaryEntry[properties.Count];
            // The loop walks a copied array, so it can remove or replace dictionary entries
            // without changing the collection it is enumerating.
            properties.CopyTo(entries, 0);
            foreach(var entry in entries) {
                var descriptor = (PropertyDescriptor)entry.Value;
                var attribute = descriptor.Attributes[typeof(ExtenderProvidedPropertyAttribute)];
                // Only extender attributes that differ from their default value cause removal.
                if(attribute != null && !attribute.IsDefaultAttribute()) {
                    properties.Remove(entry.Key);
                } else {
                    properties[entry.Key] = TypeDescriptor.CreateProperty(Component.GetType(), (PropertyDescriptor)entry.Value, CreateFilterPropertyAttributes());
                }
            }
            XRComponentDesignerBase.RaiseFilterComponentProperties(Component, properties);
        }
        /// <summary>
        /// Subclasses can override this to give kept properties other attributes.
        /// </summary>
        protected virtual Attribute[] CreateFilterPropertyAttributes() {
            return new Attribute[] { new BrowsableAttribute(false) };
        }
        protected override void PreFilterEvents(IDictionary events) {
            base.PreFilterEvents(events);
            ClearMembers(events);
        }
    }
}
