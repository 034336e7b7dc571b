/*
 * Declares a parameterless Get that returns the Dynamic ReportModel this provider supplies.
 */
using CV.Services.Models.Reports.Dynamic;

namespace CV.Services.Reports.Providers
{
    public interface IDynamicReportProvider
    {
        ReportModel Get();
    }
}
