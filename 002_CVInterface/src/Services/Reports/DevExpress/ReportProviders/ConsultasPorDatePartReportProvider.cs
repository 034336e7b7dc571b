/*
 * Base class for the consultation-count bar charts. Create resolves the date range, names a single
 * bar series after the médico and fills it from the virtual GetReportDataSource. Subclasses change
 * only the data source, the title and the accepted id. Used directly, it reads month-grouped
 * counts and accepts id 6.
 */
using System;
using System.Collections.Generic;

using CV.Data.DataProvider;
using CV.Interface.Reports;
using CV.Interface.Services.Reports.DevExpress.DataSourceProviders;
using CV.Interface.Services.Models;

using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;

namespace CV.Interface.Services.Reports.DevExpress.ReportProviders
{
    public class ConsultasPorDatePartReportProvider : ReportDataProviderBase
    {
        private readonly ConsultasPorDatePartMesDataSourceProvider _consultasPorMesDataSourceProvider;

        public ConsultasPorDatePartReportProvider()
        {
            _consultasPorMesDataSourceProvider = new ConsultasPorDatePartMesDataSourceProvider();
        }

        protected override XtraReport Create(ReportRequest request)
        {
            var consultorioId = request.ConsultorioId;
            var medicoId = request.MedicoId;
            DateTime startDate;
            DateTime endDate;

            // Both dates are round-tripped through strings, and a parse failure on either end
            // falls back to today.
            if (!DateTime.TryParse(request.StartDate.ToString(), out startDate))
            {
                startDate = DateTime.Today;
            }

            if (!DateTime.TryParse(request.EndDate.ToString(), out endDate))
            {
                endDate = DateTime.Today;
            }

            // ReportChart gets its title from the overridable GetTitle, so subclasses can retitle
            // the report without touching Create.
            var xtraReport = new ReportChart(GetTitle(), consultorioId, startDate, endDate);

            XRChart chart = xtraReport.xrChart_Report;
            chart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;

            // Fetches the médico by the request id only to label the series with NombreApellidos.
            var medico = MedicoDataProvider.Get(request.MedicoId).NombreApellidos;
            Series series = new Series(medico, ViewType.Bar);

            IEnumerable<PacientesPorDatePart> pacientePorDiaCollection = GetReportDataSource(medicoId, startDate, endDate);

            foreach (var pacientePorDia in pacientePorDiaCollection)
            {
                // Each item's Day is the bar's argument and its Count is the bar's height.
                series.Points.Add(new SeriesPoint(pacientePorDia.Day, new double[] { pacientePorDia.Count }));
            }

            // Add the series to the chart.
            chart.Series.AddRange(new Series[] { series });

            return xtraReport;
        }

        /// <summary>
        /// Each subclass overrides this, so ConsultasPorDiaDeSemana and ConsultasPorDiaMes answer 7
        /// and 8 rather than 6.
        /// </summary>
        public override bool CanHandle(int reportId)
        {
            return reportId == 6;
        }

        protected override ReportValidationResult Validate(ReportRequest request)
        {
            return new ReportValidationResult() { IsValid = true };
        }

        protected override string GetTitle()
        {
            return "Consultas Por Mes";
        }

        /// <summary>
        /// The hook that subclasses override; Create calls it once per report, after the dates are
        /// settled.
        /// </summary>
        protected virtual IEnumerable<PacientesPorDatePart> GetReportDataSource(int medicoId, DateTime startDate, DateTime endDate)
        {
            return _consultasPorMesDataSourceProvider.GetReportSource(medicoId, startDate, endDate);
        }
    }
}
