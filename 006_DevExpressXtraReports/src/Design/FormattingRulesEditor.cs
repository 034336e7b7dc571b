/*
 * Opens a modal formatting rules dialog for a single control or for every XRControl in a
 * multi-selection, and returns the dialog's edit value.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using System.Linq;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design {
	public class FormattingRulesEditor : UITypeEditor {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object objValue) {
			// With a multi-selection the instance is an object array, and only its XRControl
			// entries pass the OfType filter; if none remain, the old value is returned unchanged.
			var controls = context.Instance is object[] ? ((object[])context.Instance).OfType<XRControl>().ToArray() :
				context.Instance is XRControl ? new XRControl[] { (XRControl)context.Instance } :
				new XRControl[0];
			if(provider != null && controls.Length != 0) {
				try {
					using(FormattingRulesEditorForm fm = new FormattingRulesEditorForm(provider, controls)) {
						DialogRunner.ShowDialog(fm, provider.GetService<IDesignerHost>());
						// The dialog's value is returned however the dialog closed; only an
						// exception falls back to the old value.
						return fm.EditValue;
					}
				} catch { }
			}
			return objValue;
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
	}
}
