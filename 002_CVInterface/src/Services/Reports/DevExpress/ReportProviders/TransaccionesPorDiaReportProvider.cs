/*
 * Builds the transactions-per-day report for one médico as a bound report with no chart code.
 * Create settles the range, using today for any date that does not parse, and passes the fields to
 * the data source provider, whose result becomes the report's DataSource. It answers report id 17.
 */
using System;

using FirebirdSql.Data.FirebirdClient;

using CV.Interface.Reports;
using CV.Interface.Services.Models;
using CV.Interface.Services.Reports.DevExpress.DataSourceProviders;

using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;

namespace CV.Interface.Services.Reports.DevExpress.ReportProviders
{
    public class TransaccionesPorDiaReportProvider : ReportDataProviderBase
    {
		/// <summary>
		/// Filled by Create from the request and passed straight to the data source provider; each
		/// request overwrites them.
		/// </summary>
		private DateTime _startDate;
		private DateTime _endDate;
		private int _medicoId;
        private readonly TransaccionesPorDiaDataSourceProvider _transaccionesPorDiaDataSourceProvider;

        public TransaccionesPorDiaReportProvider()
        {
            _transaccionesPorDiaDataSourceProvider = new TransaccionesPorDiaDataSourceProvider();
        }

        public override bool CanHandle(int reportId)
        {
            return reportId == 17;
        }

        protected override XtraReport Create(ReportRequest request)
        {
            var consultorioId = request.ConsultorioId;
            _medicoId = request.MedicoId;

            if (!DateTime.TryParse(request.StartDate.ToString(), out _startDate))
            {
                _startDate = DateTime.Today;
            }

            if (!DateTime.TryParse(request.EndDate.ToString(), out _endDate))
            {
                _endDate = DateTime.Today;
            }

            // The provider is queried once while the report object is built, using the médico id
            // and the settled dates.
            var xtraReport = new TransaccionesPorDia(GetTitle(), consultorioId, _startDate, _endDate)
            {
                DataSource = _transaccionesPorDiaDataSourceProvider.GetReportSource(_medicoId, _startDate, _endDate)
            };

            return xtraReport;
        }

        protected override ReportValidationResult Validate(ReportRequest request)
        {
            return new ReportValidationResult() { IsValid = true };
        }

        protected override string GetTitle()
        {
            return "Transacciones por Día";
        }
    }
}
