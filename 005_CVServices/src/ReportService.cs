/*
 * Adds to ReportServiceBase a lookup of one report by user id, report id and entity type,
 * forwarded to a ReportDataProvider built with the service.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class ReportService : ReportServiceBase
    {
        readonly ReportDataProvider _reportDataProvider;

        public ReportService()
        {
            _reportDataProvider = new ReportDataProvider();
        }

        public Report Get(int usuarioId, int reporteId, string entityType)
        {
            return _reportDataProvider.Get(usuarioId, reporteId, entityType);
        }
    }
}
