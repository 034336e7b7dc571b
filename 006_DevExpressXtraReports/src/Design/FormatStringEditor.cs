/*
 * Property-grid editors for format strings. FormatStringEditor shows XRFormatStringEditorForm
 * modally through the Windows Forms editor service and returns the form's EditValue on OK.
 * DataBindingFormatStringEditor offers the same dialog only when the edited instance has a data
 * binding.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.XtraReports.Design {
	public class FormatStringEditor : System.Drawing.Design.UITypeEditor {
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object objValue) {
			if(provider == null)
				return objValue;
			IWindowsFormsEditorService wfes =
				provider.GetService<IWindowsFormsEditorService>();
			if(wfes == null)
				return objValue;
			try {
				using(XRFormatStringEditorForm edForm = new XRFormatStringEditorForm((string)objValue, provider, context)) {
					if(wfes.ShowDialog(edForm) == DialogResult.OK) {
						objValue = edForm.EditValue;
					}
				}
			} catch { }
			return objValue;
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
	}
	public class DataBindingFormatStringEditor : FormatStringEditor {
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return context != null && DataBinding.IsThereBinding(context.Instance) ?
				UITypeEditorEditStyle.Modal : UITypeEditorEditStyle.None;
		}
	}
}
