/*
 * Opens the expression editor for a report control's property. It first resolves the control being
 * edited, either directly from the context or through a ReflectExpressionPropertyDescriptor, and
 * finds the report that owns it. It then re-wraps the context so its Instance is a
 * ReportExpressionDataContainer before handing off to the base editor.
 * CreateExpressionEditorSettings works out the expected result type, property path, event name and
 * summary flag for the editor. Subclasses can change how the result type and summary flag are
 * chosen.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
using System.ComponentModel.Design;
using DevExpress.Utils.Design;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.Data.Utils;

namespace DevExpress.XtraReports.Design.Expressions {
    public class ExpressionValueEditor : ReportsExpressionEditorBase {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            // The instance is either an XRControl or the control behind an expression property
            // descriptor.
            object obj = GetInstance(context);
            XRControl xrControl = obj as XRControl;
            // If the control has no Report, the report of the designer's primary selection is used
            // instead.
            XtraReportBase report = GetReport(xrControl) ?? GetReport(provider.GetService<ISelectionService>());
            // Without both a control and a report there is no data context, so the value comes
            // back unchanged and no editor opens.
            if(report != null && xrControl != null) {
                // Only Instance is swapped; the container, property descriptor and services still
                // come from the original context.
                var contextFrame = new TypeDescriptorContext(context, new ReportExpressionDataContainer(report, obj));
                return base.EditValue(contextFrame, provider, value);
            }
            return value;
        }
        static object GetInstance(ITypeDescriptorContext context) {
            object instance = DXObjectWrapper.GetInstance(context);
            // Falls back to the descriptor's Instance when the wrapped object is not itself a
            // control, such as when a nested expression row is being edited.
            object control = instance as XRControl ?? GetControlFromPropertyDescriptor(ExpressionPropertyDescriptorHelper.GetExpressionPropertyDescriptor(context.PropertyDescriptor) as ReflectExpressionPropertyDescriptor);
            return control;
        }
        static XRControl GetControl(ITypeDescriptorContext context) {
            object instance = GetInstance(context);
            var control = instance as XRControl;
            return control;
        }
        /// <summary>
        /// Returns null when the descriptor is absent or is some other kind of expression
        /// descriptor.
        /// </summary>
        static XRControl GetControlFromPropertyDescriptor(ReflectExpressionPropertyDescriptor propertyDescriptor) {
            if(propertyDescriptor == null) return null;
            return propertyDescriptor.Instance;
        }
        static XtraReportBase GetReport(XRControl control) {
            if(control == null) return null;
            return control.Report;
        }
        /// <summary>
        /// Returns null when there is no selection service or when the primary selection is not a
        /// control.
        /// </summary>
        static XtraReportBase GetReport(ISelectionService service) {
            if(service != null) {
                var control = service.PrimarySelection as XRControl;
                if(control == null) return null;
                return control.Report;
            }
            return null;
        }
        protected override ExpressionEditorSettings CreateExpressionEditorSettings(ITypeDescriptorContext context) {
            XRControl instance = GetControl(context);
            ExpressionPropertyDescriptor propertyDescriptor = ExpressionPropertyDescriptorHelper.GetExpressionPropertyDescriptor(context.PropertyDescriptor);
            string proeprtyPath;
            // The type is first taken from the real property at the descriptor's path on the
            // control. If that fails, it comes from the grid's descriptor, which may be overridden
            // by SourcePropertyTypeAttribute.
            Type resultType = GetResultType(propertyDescriptor, instance, out proeprtyPath) ?? GetResultType(context.PropertyDescriptor);
            // With no expression descriptor, the binding is assumed to be for BeforePrint.
            string eventName = propertyDescriptor != null ? propertyDescriptor.EventName : "BeforePrint";
            bool isSummary = IsSummary(instance as XRLabel, eventName);
            return ExpressionEditorSettings.CreateForExpressionBinding(resultType, isSummary, proeprtyPath, eventName, instance);
        }
        /// <summary>
        /// Yields null, with a null path, when either the control or the descriptor is missing. It
        /// also yields null when no property is found at the path, which lets the caller fall back.
        /// </summary>
        protected virtual Type GetResultType(ExpressionPropertyDescriptor propertyDescriptor, XRControl instance, out string proeprtyPath) {
            if(instance == null || propertyDescriptor == null) {
                proeprtyPath = null;
                return null;
            }
            proeprtyPath = propertyDescriptor.PropertyPath;
            PropertyDescriptor property = ExpressionBindingHelper.GetProperty(instance, proeprtyPath);
            if(property == null) return null;
            return property.PropertyType;
        }
        static Type GetResultType(PropertyDescriptor propertyDescriptor) {
            // A SourcePropertyTypeAttribute on the descriptor overrides its declared PropertyType.
            // For example, a string-typed grid row can report the type of the property it stands
            // for.
            var sourcePropertyTypeAttribute = propertyDescriptor.Attributes[typeof(SourcePropertyTypeAttribute)] as SourcePropertyTypeAttribute;
            if(sourcePropertyTypeAttribute == null)
                return propertyDescriptor.PropertyType;

            return sourcePropertyTypeAttribute.SourcePropertyType; 
        }

        /// <summary>
        /// The base editor never treats an edit as a summary; TextExpressionEditor overrides this.
        /// </summary>
        protected virtual bool IsSummary(XRLabel label, string eventName) {
            return false;
        }
        /// <summary>
        /// A context decorator that passes every member through to the wrapped context except
        /// Instance.
        /// </summary>
        class TypeDescriptorContext : ITypeDescriptorContext {
            readonly ITypeDescriptorContext context;
            readonly object instance;
            public TypeDescriptorContext(ITypeDescriptorContext context, object instance) {
                this.context = context;
                this.instance = instance;
            }
            IContainer ITypeDescriptorContext.Container { get { return context.Container; } }
            object ITypeDescriptorContext.Instance { get { return instance; } }
            void ITypeDescriptorContext.OnComponentChanged() {
                context.OnComponentChanged();
            }
            bool ITypeDescriptorContext.OnComponentChanging() {
                return context.OnComponentChanging();
            }
            PropertyDescriptor ITypeDescriptorContext.PropertyDescriptor { get { return context.PropertyDescriptor; } }
            object IServiceProvider.GetService(Type serviceType) {
                return context.GetService(serviceType);
            }
        }
    }
}
