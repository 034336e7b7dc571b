/*
 * Gives the data member list the effective data source of the edited report; any instance that is
 * not an XtraReportBase gets no data source.
 */
using System;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class ReportDataMemberEditor : DataMemberListEditor {
		protected override object GetDataSource(object instance, IServiceProvider provider) {
			if(instance is XtraReportBase)
				return ReportHelper.GetEffectiveDataSource((XtraReportBase)instance);
			return null;
		}
	}
}
