/*
 * Shows a resizable drop-down field-name picker for a data source and data member that subclasses
 * supply through GetDataInfo. The picker control is kept per editor instance and rebuilt only
 * after it has been disposed.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.LookAndFeel;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design {
	public abstract class FieldNameEditorBase : UITypeEditor {
		PopupFieldNamePicker picker;
		public override bool IsDropDownResizable {
			get { return true; }
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			if(provider == null) return value;
			IWindowsFormsEditorService edSvc = provider.GetService<IWindowsFormsEditorService>();
			if(picker == null || picker.IsDisposed) {
				picker = new PopupFieldNamePicker();
			}
			// GetDataInfo runs outside the try block, so its exceptions reach the caller instead
			// of being swallowed.
			Pair<object, string> dataInfo = GetDataInfo(provider, context);
			try {
				picker.Start(provider, dataInfo.First, dataInfo.Second, value, null);
				edSvc.DropDownControl(picker);
			} catch {
			} finally {
				// The value is replaced only when the picker reports a selection, so closing
				// without choosing keeps the previous value; because this runs in finally, a
				// selection is still read after an exception.
				if(picker.FieldNameSelected) value = picker.EndFieldNamePicker();
			}
			return value;
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			if(context != null && context.Instance != null)
				return UITypeEditorEditStyle.DropDown;
			return base.GetEditStyle(context);
		}
		protected abstract Pair<object, string> GetDataInfo(IServiceProvider provider, ITypeDescriptorContext context);
	}
}
