/*
 * Describes one expression row in the property grid for a control, tied to a property path such as
 * "Font" or "Font.Size" and an event name. BrowsableProperties lists the dotted paths that may be
 * shown. GetChildPropertyNames picks the direct children of the current path, and TryGetProperty
 * resolves top-level names against the control's real properties. Every set or reset goes through
 * ExpressionBindingEditHelper. That helper wraps the change in one designer transaction with
 * change notifications, so it can be undone as a single step.
 */
using System;
using System.Linq;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.Printing;
using DevExpress.XtraReports.Expressions.Native;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;

namespace DevExpress.XtraReports.Design.Expressions {
    public class ReflectExpressionPropertyDescriptor : ExpressionPropertyDescriptor {
        /// <summary>
        /// The display name is derived from the property path by GetName.
        /// </summary>
        public ReflectExpressionPropertyDescriptor(string eventName, string propertyPath, System.Attribute[] attrs, XRControl instance, string[] browsableProperties) : this(eventName, propertyPath, GetName(propertyPath), attrs, instance, browsableProperties) {
        }
        public ReflectExpressionPropertyDescriptor(string eventName, string propertyPath, string name, Attribute[] attrs, XRControl instance, string[] browsableProperties)
            : base(eventName, propertyPath, name, attrs, instance.ExpressionBindings) {
            this.Instance = instance;
            BrowsableProperties = browsableProperties;
            // Position starts at -1.
            Position = -1;
        }
        PropertyDescriptorCollection sourceProps;
        /// <summary>
        /// The control's property collection is fetched on first use and then cached for the life
        /// of this descriptor.
        /// </summary>
        PropertyDescriptorCollection SourceProps {
            get {
                if(sourceProps == null) {
                    sourceProps = TypeDescriptor.GetProperties(this.Instance);
                }
                return sourceProps;
            }
        }
        public XRControl Instance { get; private set; }
        public string[] BrowsableProperties { get; private set; }
        public int Position { get; set; }
        public string[] GetChildPropertyNames() {
            // Keeps only names exactly one level below PropertyPath. With path "Font" and names
            // "Text", "Font", "Font.Size" and "Font.Name.X", only "Font.Size" is kept.
            // "Font.Name.X" fails because a '.' occurs after index 5.
            if(!string.IsNullOrEmpty(PropertyPath))
                return BrowsableProperties
                    .Where(item => item.StartsWith(PropertyPath + ".") && item.IndexOf('.', PropertyPath.Length + 1) < 0)
                    .ToArray();
            // At the root only undotted names are kept; for the list above that gives "Text" and
            // "Font".
            return BrowsableProperties.Where(item => item.IndexOf('.') < 0).ToArray();
        }
        /// <summary>
        /// Names resolve only at the root level; for any non-empty path the lookup fails with a
        /// null prop.
        /// </summary>
        public bool TryGetProperty(string name, out PropertyDescriptor prop) {
            if(string.IsNullOrEmpty(PropertyPath)) {
                prop = SourceProps[name];
                return prop != null;
            }
            prop = null;
            return false;
        }
        public override void ResetValue(object component) {
            PerformAction(() => {
                base.ResetValue(component);
                // The binding index is looked up again for each name, so earlier RemoveAt calls
                // cannot leave a stale index behind.
                foreach(string s in BrowsableProperties) {
                    var index = GetExpressionIndex(s);
                    if(index >= 0)
                        ExpressionBindings.RemoveAt(index);
                }
            });
        }
        /// <summary>
        /// The transaction text uses the descriptor's Name, matching the "Set property" wording
        /// used elsewhere.
        /// </summary>
        void PerformAction(Action action) {
            string desc = string.Format("Set property '{0}'", Name);
            new ExpressionBindingEditHelper(Instance, GetSite(Instance)).PerformCollectionEditing(action, desc);
        }
        public override void SetValue(object component, object value) {
            // The value is written only when the converter does not report sub-properties;
            // otherwise the call does nothing.
            if(!Converter.GetPropertiesSupported(null)) {
                PerformAction(() => {
                    base.SetValue(component, value);
                });
            }
        }
        public override bool CanResetValue(object component) {
            // The row can also be reset when any browsable child still has a binding, even if the
            // base has nothing to reset.
            return base.CanResetValue(component) || BrowsableProperties.Any(item => GetExpressionIndex(item) >= 0);
        }
    }
    class ExpressionBindingEditHelper {
        IServiceProvider provider;
        IComponent instance;
        public ExpressionBindingEditHelper(IComponent instance, IServiceProvider provider) {
            this.instance = instance;
            this.provider = provider;
        }
        /// <summary>
        /// Steps run in this order: begin the transaction, raise changing for "ExpressionBindings",
        /// run the action, raise changed, then commit. That way undo records the collection state
        /// before and after the edit.
        /// </summary>
        public void PerformCollectionEditing(Action action, string desc) {
            IDesignerHost designerHost = provider.GetService<IDesignerHost>();
            DesignerTransaction transaction = designerHost.CreateTransaction(desc);
            try {
                var changeService = provider.GetService<IComponentChangeService>();
                XRControlDesignerBase.RaiseComponentChanging(changeService, instance, "ExpressionBindings");
                action();
                XRControlDesignerBase.RaiseComponentChanged(changeService, instance);                
                transaction.Commit();
            } catch {
                transaction.Cancel();
                throw;
            }
        }
    }
}
