/*
 * Report builder contract: CanHandle picks a provider by report id, and Create builds the report.
 */
using CV.Interface.Services.Models;
using DevExpress.XtraReports.UI;

namespace CV.Interface.Services.Reports.DevExpress.ReportProviders
{
    public interface IReportDataProvider
    {
        XtraReport Create(ReportRequest request);
        bool CanHandle(int reportId);
    }
}
