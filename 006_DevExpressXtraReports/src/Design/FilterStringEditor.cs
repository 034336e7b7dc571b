/*
 * Opens a modal filter-string dialog for a report and hands the edited string back to the property
 * grid. EditValue and the two shorter EditValueCore overloads resolve the report's effective data
 * source, its DataMember and the root report's parameters, then call the full overload. That
 * overload builds either the legacy FilterStringEditorForm or the newer
 * ReportFilterStringEditorForm with its presenter. It shows the dialog through DialogRunner and
 * reads the result from whichever object implements IFilterStringContainer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.Design {
	public class FilterStringEditor : System.Drawing.Design.UITypeEditor {

		/// <summary>
		/// Always passes true for tryLegacyEditor, so the design setting alone decides which form
		/// appears.
		/// </summary>
		internal static DialogResult EditValueCore(IServiceProvider provider, XtraReportBase report,
			IEnumerable<IParameter> parameters, string filterString, out string newFilterString) =>
			EditValueCore(provider, report, ReportHelper.GetEffectiveDataSource(report), report.DataMember, report.RootReport.Parameters, true, filterString, out newFilterString);

		internal static DialogResult EditValueCore(IServiceProvider provider, XtraReportBase report,
			IEnumerable<IParameter> parameters, bool tryLegacyEditor, string filterString, out string newFilterString) =>
			EditValueCore(provider, report, ReportHelper.GetEffectiveDataSource(report), report.DataMember, report.RootReport.Parameters, tryLegacyEditor, filterString, out newFilterString);

		internal static DialogResult EditValueCore(IServiceProvider provider, XtraReportBase report,
			object dataSource, string dataMember, IEnumerable<IParameter> parameters, bool tryLegacyEditor, string filterString, out string newFilterString) {
			XtraReport rootReport = report.RootReport;
			Form form = null;
			IFilterStringContainer filterStringProvider = null;
			// The legacy form is used only when the caller allows it and the design settings from
			// this provider ask for it; every other case builds the presenter-based form.
			if(tryLegacyEditor && XRDesignMdiControllerDesignSettings.GetUseLegacyFilterEditorActual(provider)) {
				FilterStringEditorForm fsEditorForm = new FilterStringEditorForm(provider, dataSource, dataMember, parameters, rootReport, filterString);
				form = fsEditorForm;
				filterStringProvider = fsEditorForm;
			} else {
				var presenter = new ReportFilterStringEditorForm.ReportFilterStringEditorFormPresenter(filterString,
					provider.GetService<ReportExpressionEditorCustomizationService>());
				form = new ReportFilterStringEditorForm(provider, dataSource, dataMember, parameters, rootReport, rootReport, presenter);
				// In the newer editor the presenter, not the form, holds the edited filter string.
				filterStringProvider = presenter;
			}
			using(form) {
				DialogResult res = DialogRunner.ShowDialog(form, provider);
				// Any result other than Cancel, such as OK, yields the dialog's string; Cancel
				// sets the out value to null.
				newFilterString = res != DialogResult.Cancel ? filterStringProvider.FilterString : null;
				return res;
			}
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object objValue) {
			if (provider != null) {
				XtraReportBase report = (XtraReportBase)context.Instance;
				string filterString = (string)objValue;
				string newFilterString;
				if (EditValueCore(provider, report, report.RootReport.Parameters, filterString, out newFilterString) !=
					DialogResult.Cancel) {
					objValue = newFilterString;
				}
			}
			return objValue;
		}

		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			if (context != null && context.Instance != null)
				return System.Drawing.Design.UITypeEditorEditStyle.Modal;
			return base.GetEditStyle(context);
		}
	}
}
