/*
 * Edits a Font property with a standard FontDialog that is created once per editor instance and
 * then reused, with the apply, color and vertical-font options hidden. The current value is kept
 * in a field while the dialog runs. If showing the dialog raises an access violation, font details
 * are added to Logify custom data and the exception is rethrown.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Native;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.Parameters;
namespace DevExpress.XtraReports.Design {
	public class XRFontEditor : System.Drawing.Design.UITypeEditor {
		FontDialog fontDialog;
		object value;
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value) {
			this.value = value;
			if(provider != null) {
				IWindowsFormsEditorService wfes =
					provider.GetService<IWindowsFormsEditorService>();
				if(wfes != null) {
					if(fontDialog == null) {
						fontDialog = new FontDialog();
						fontDialog.ShowApply = false;
						fontDialog.ShowColor = false;
						fontDialog.AllowVerticalFonts = false;
					}
					// Non-font values leave the dialog's previous font in place.
					if(value is System.Drawing.Font)
						fontDialog.Font = (System.Drawing.Font)value;
					if(ShowDialog(fontDialog) == DialogResult.OK)
						this.value = fontDialog.Font;
				}
			}
			// The field is cleared after use so a later call does not see a stale value.
			value = this.value;
			this.value = null;
			return value;
		}
		/// <summary>
		/// These attributes let an access violation reach this catch block, which corrupted-state
		/// exceptions otherwise bypass.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		[System.Security.SecuritySafeCritical]
		DialogResult ShowDialog(CommonDialog dlg) {
			try {
				return DialogRunner.ShowDialog(dlg);
			} catch(AccessViolationException) {
				AddLogifyInfo(value);
				throw;
			}
		}
		static void AddLogifyInfo(object value) {
			bool is_instance = value is System.Drawing.Font;
			DevExpress.Logify.LogifyState.Instance.CustomData.Add("value is Font", is_instance.ToString());
			if(is_instance) {
				System.Drawing.Font font = (System.Drawing.Font)value;
				var info = string.Format("Name: '{0}'; OriginalFontName: '{1}'; Size: {2} {3} ({4} pt); Style: {5}; Charset: {6}; Vertical {7}",
					font.Name ?? "<null>", font.OriginalFontName ?? "<null>", font.Size, font.Unit, font.SizeInPoints, font.Style, font.GdiCharSet, font.GdiVerticalFont);
				DevExpress.Logify.LogifyState.Instance.CustomData.Add("FontInfo", info);
			}
		}
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
			return System.Drawing.Design.UITypeEditorEditStyle.Modal;
		}
	}
}
