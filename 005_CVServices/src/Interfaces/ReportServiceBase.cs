/*
 * Abstract service for Report entities that adds nothing beyond ServiceBase.
 */
using CV.Core.Entities;

namespace CV.Services.Interfaces
{
    public abstract class ReportServiceBase : ServiceBase<Report, CV.Data.DataProvider.ReportDataProvider>
    {
    }
}
