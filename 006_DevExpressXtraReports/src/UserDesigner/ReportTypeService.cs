/*
 * Maps a report type to another Type and supplies a default XtraReport.
 */
using System;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner {
	public interface ReportTypeService {
		Type GetType(Type reportType);
		XtraReport GetDefaultReport();
	}
}
