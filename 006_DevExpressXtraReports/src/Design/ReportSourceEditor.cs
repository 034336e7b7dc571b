/*
 * Edits a report source through the type picker, using the picker the root report designer creates
 * when there is one and a plain ReportSourcePicker otherwise. When editing yields a different
 * object, the replaced one is disposed.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design {
	public class ReportSourceEditor : TypePickEditor {
		static void DisposeObject(IDisposable obj) {
			if(obj != null) {
				obj.Dispose();
			}
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			object oldValue = value;
			value = base.EditValue(context, provider, value);
			// This is a reference comparison, so keeping the same instance disposes nothing, while
			// a null result from a failed creation still disposes the old value.
			if(oldValue != value)  {
				DisposeObject(oldValue as IDisposable);
			}
			return value;
		}
		protected override TypePickerBase CreateTypePicker(IServiceProvider provider) {
			IDesignerHost host = provider != null? provider.GetService<IDesignerHost>() : null;
			ReportDesigner designer = (host != null? host.GetDesigner(host.RootComponent) : null) as ReportDesigner;
			if(designer == null)
				return new ReportSourcePicker();
			else
				return designer.CreateReportSourcePicker();
		}
	}
}
