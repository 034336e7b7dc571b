/*
 * Lets the field-name picker list fields against the effective data source and data member of the
 * report that is found from the edited context.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design {
	public class FieldNameEditor : FieldNameEditorBase {
		protected override Pair<object, string> GetDataInfo(IServiceProvider provider, ITypeDescriptorContext context) {
			XtraReportBase report = GroupFieldHelper.GetReport(context);
			return new Pair<object, string>(ReportHelper.GetEffectiveDataSource(report), report.DataMember);
		}
	}
}
