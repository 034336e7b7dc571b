/*
 * Modal property editors for report-wide settings. XRWatermarkEditor loads the current watermark
 * and the report's page settings into a form. Only when the user confirms a different watermark
 * does it pass the result, with the old object, to the report designer's CopyWatermark.
 * XRControlStylesEditor and FormattingRuleSheetEditor find the report through the shared GetReport
 * helper and show their sheet forms. They then return the base editor's result for the original
 * value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native.WinControls;
using DevExpress.XtraPrinting.Native;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.LookAndFeel;
namespace DevExpress.XtraReports.Design {
	public class XRWatermarkEditor : System.Drawing.Design.UITypeEditor {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			XtraReport report = context.Instance as XtraReport;
			IWindowsFormsEditorService edSvc = provider.GetService<IWindowsFormsEditorService>();
			if(report == null || edSvc == null) return value;
			using(WatermarkEditorForm form = new WatermarkEditorForm()) {
				LookAndFeelProviderHelper.SetParentLookAndFeel(form, provider);
				((IReport)report).ApplyPageSettings(form.PageSettings);
				Watermark oldWatermark = (Watermark)value;
				form.Assign(oldWatermark);
				// Equal watermarks are not copied, so OK with no changes makes no designer change.
				if(edSvc.ShowDialog(form) == DialogResult.OK && !oldWatermark.Equals(form.Watermark)) {
					IDesignerHost docService = provider.GetService<IDesignerHost>();
					ReportDesigner rd = (ReportDesigner)docService.GetDesigner(report);
					rd.CopyWatermark(form.Watermark, oldWatermark);
				}
			}
			// The original object is returned; the new settings reach the report only through the
			// designer's CopyWatermark.
			return value;
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
	}
	public class XRControlStylesEditor : System.Drawing.Design.UITypeEditor {
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return System.Drawing.Design.UITypeEditorEditStyle.Modal;
		}
		/// <summary>
		/// Resolves the report from a report, from a single control's root report, or from the
		/// first control in a multi-selection array; returns null when none matches.
		/// </summary>
		internal static XtraReport GetReport(ITypeDescriptorContext context) {
			XtraReport report = context.Instance as XtraReport;
			if(report != null) return report;
			XRControl control = context.Instance as XRControl;
			if(control != null) return control.RootReport;
			Array items = context.Instance as Array;
			foreach(var item in items) {
				control = item as XRControl;
				if(control != null) return control.RootReport;
			}
			return null;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			XtraReport report = GetReport(context);
			IWindowsFormsEditorService edSvc = provider.GetService<IWindowsFormsEditorService>();
			if(report == null || edSvc == null)
				return base.EditValue(context, provider, value);
			try {
				using(StyleSheetEditorForm form = new StyleSheetEditorForm(report, provider)) {
					edSvc.ShowDialog(form);
				}
			} catch { }
			return base.EditValue(context, provider, value);
		}
	}
	public class FormattingRuleSheetEditor : System.Drawing.Design.UITypeEditor {
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return System.Drawing.Design.UITypeEditorEditStyle.Modal;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			XtraReport report = XRControlStylesEditor.GetReport(context);
			IWindowsFormsEditorService edSvc = provider.GetService<IWindowsFormsEditorService>();
			if(report == null || edSvc == null)
				return base.EditValue(context, provider, value);
			try {
				using(var form = new FormattingRuleSheetEditorForm(report, provider)) {
					edSvc.ShowDialog(form);
				}
			}
			catch { }
			return base.EditValue(context, provider, value);
		}
	}
}
