/*
 * Edits a group header's sorting summary in a modal form and applies the result as one undoable
 * designer change. ModifySummary copies the function, null handling, sort order, field name and
 * enabled flag from the form onto the summary. EditValue returns null unless the edited instance
 * is a GroupHeaderBand. Otherwise it returns the base editor's result for the original value,
 * because the summary object is changed in place.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
	public class XRGroupSortingSummaryUIEditor : System.Drawing.Design.UITypeEditor {
		public static void ModifySummary(XRGroupSortingSummary summary, GroupSortingSummaryEditorForm form) {
			summary.Function = form.Function;
			summary.IgnoreNullValues = form.IgnoreNullValues;
			summary.SortOrder = form.SortOrder;
			summary.FieldName = form.FieldName;
			summary.Enabled = form.SortingEnabled;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			if(context == null || context.Instance == null || provider == null)
				return null;
			GroupHeaderBand groupHeader = context.Instance as GroupHeaderBand;
			if(groupHeader == null) return null;
			IWindowsFormsEditorService wfes = provider.GetService<IWindowsFormsEditorService>();
			if(wfes == null)
				return base.EditValue(context, provider, value);
			IDesignerHost designerHost = provider.GetService<IDesignerHost>();
			GroupSortingSummaryEditorForm summaryEditorForm = new GroupSortingSummaryEditorForm(groupHeader, designerHost, context);
			if(wfes.ShowDialog(summaryEditorForm) == DialogResult.OK) {
				// Changing and changed notifications around the copy let the designer record the
				// edit. Any exception cancels the transaction instead of committing it and is not
				// rethrown.
				DesignerTransaction t = designerHost.CreateTransaction("Summary changed");
				IComponentChangeService svc = provider.GetService<IComponentChangeService>();
				PropertyDescriptor propDesc = XRAccessor.GetPropertyDescriptor(groupHeader, "SortingSummary");
				try {
					svc.OnComponentChanging(groupHeader, propDesc);
					ModifySummary(groupHeader.SortingSummary, summaryEditorForm);
					svc.OnComponentChanged(groupHeader, propDesc, null, null);
					t.Commit();
				} catch {
					t.Cancel();
				}
			}
			return base.EditValue(context, provider, value);
		}
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return System.Drawing.Design.UITypeEditorEditStyle.Modal;
		}
	}
}
