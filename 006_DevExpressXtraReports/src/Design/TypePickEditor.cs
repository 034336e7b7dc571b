/*
 * Shows a drop-down type picker for a property and, when the user picks a different type name,
 * replaces the value with a new instance of that type created through the designer host. One
 * picker control is kept per editor instance and rebuilt only after it has been disposed. Each
 * edit calls Start before the drop-down is shown and End afterwards, even when showing fails.
 * Subclasses supply the picker and may change how a value maps to a type name and back.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design {
	public abstract class TypePickEditor : UITypeEditor {
		TypePickerBase typePicker;
		protected TypePickEditor() {
		}
		protected abstract TypePickerBase CreateTypePicker(IServiceProvider provider);
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			if (provider == null) return value;
			IWindowsFormsEditorService edSvc = provider.GetService<IWindowsFormsEditorService>();
			if(typePicker == null || typePicker.IsDisposed) {
				typePicker = CreateTypePicker(provider);
			}
			string typeName = GetTypeName(value);
			try {
				typePicker.Start(context, edSvc, typeName);
				edSvc.DropDownControl(typePicker);
				// Names are compared rather than values, so picking the current type again keeps
				// the existing instance; if creating the new value fails, the value becomes null.
				if(typeName != typePicker.TypeName) {
					try {
						value = CreateValue(provider, typePicker.TypeName);
					} catch {
						value = null;
					}
				}
			} catch {
			} finally {
				typePicker.End();
			}
			return value;
		}
		protected virtual string GetTypeName(object value) {
			// A null value maps to an empty string, so choosing any type for an empty property
			// always counts as a change.
			if(value == null) return string.Empty;
			return typePicker.GetTypeName(value.GetType());
		}
		protected virtual object CreateValue(IServiceProvider provider, string typeName) {
			IDesignerHost host = provider.GetService<IDesignerHost>();
			Type type = host.GetType(typeName);
			if(type == null)
				return null;
			// The type is resolved through the host and the component is created by the host so it is sited;
			// a type that is not an IComponent yields null.
			return typeof(IComponent).IsAssignableFrom(type) ? host.CreateComponent(type) : null;
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			if(context != null && context.Instance != null)
				return UITypeEditorEditStyle.DropDown;
			return base.GetEditStyle(context);
		}
	}
}
