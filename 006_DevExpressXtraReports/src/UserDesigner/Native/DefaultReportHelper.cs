/*
 * Creates a named report for the designer, preferring the provider's ReportTypeService and falling
 * back to the static default report, and exposes a shared default font.
 */
using System;
using System.Drawing;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public static class DefaultReportHelper {
		public static XtraReport CreateReport(IServiceProvider provider, string name = "Report") {
			// A null provider, or one without the service, leads to XtraReport.GetDefaultReport.
			ReportTypeService reportTypeService = provider != null ? ServiceProviderExtensions.GetService<ReportTypeService>(provider) : null;
			XtraReport report = reportTypeService != null ? reportTypeService.GetDefaultReport() : XtraReport.GetDefaultReport();
			report.Name = name;
			return report;
		}
		/// <summary>
		/// One Font instance is shared by every reader of this mutable static field.
		/// </summary>
		public static Font DefaultFont = new Font("Arial", 9.75f);
	}
}
