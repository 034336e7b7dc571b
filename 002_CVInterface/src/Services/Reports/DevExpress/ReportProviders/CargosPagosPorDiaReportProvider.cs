/*
 * Builds a line-chart report that compares a doctor's daily charges with daily payments over a
 * date range. Create reads the doctor id and dates from the request, falling back to today for any
 * date that doesn't parse. It then fills a Cargos series and a Pagos series from two per-day data
 * source providers, where each point pairs a day label with an amount. CanHandle ties the provider
 * to report id 13, and Validate accepts every request.
 */
using System;
using CV.Data.DataProvider;
using CV.Interface.Reports;
using CV.Interface.Services.Models;
using CV.Interface.Services.Reports.DevExpress.DataSourceProviders;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;

namespace CV.Interface.Services.Reports.DevExpress.ReportProviders
{
    /// <summary>
    /// Ofrece un proveedor de datos para reporte de cargos vs pagos por día.
    /// </summary>
    public class CargosPagosPorDiaReportProvider : ReportDataProviderBase
    {
        /// <summary>
        ///     Genera el reporte.
        /// </summary>
        /// <param name="request">Petición del reporte.</param>
        /// <returns>Reporte generado.</returns>
        protected override XtraReport Create(ReportRequest request)
        {
            var consultorioId = request.ConsultorioId;
            DateTime startDate, endDate;
            int medicoId;
            medicoId = request.MedicoId;
            // The start date is parsed from the text form of the request value, and today is used
            // when that text isn't a valid date; if both dates fail to parse, the range covers
            // only today.
            if (!DateTime.TryParse(request.StartDate.ToString(), out startDate)) startDate = DateTime.Today;

            if (!DateTime.TryParse(request.EndDate.ToString(), out endDate)) endDate = DateTime.Today;

            var report = new ReportChart(GetTitle(), consultorioId, startDate, endDate);
            var chart = report.xrChart_Report;
            // The legend sits centered below the plot area, outside it, so it doesn't overlap the
            // lines.
            chart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;

            var entity = MedicoDataProvider.Get(request.MedicoId);
            var headerTitle = entity.NombreApellidos;


            var series1 = new Series("Cargos", ViewType.Line);
            series1.LegendPointOptions.PointView = PointView.Values;
            // Point values are shown as currency with two decimal places.
            series1.PointOptions.ValueNumericOptions.Precision = 2;
            series1.PointOptions.ValueNumericOptions.Format = NumericFormat.Currency;
            var chargesDataSourceProvider = new CargosPorDiaDataSourceProvider();
            // Each item the provider returns becomes one point, with Day as the argument and
            // Amount as the value, added in the order the provider yields them.
            var dataSource1 = chargesDataSourceProvider.GetReportSource(medicoId, startDate, endDate);
            foreach (var item in dataSource1) series1.Points.Add(new SeriesPoint(item.Day, item.Amount));
            var series2 = new Series("Pagos", ViewType.Line);
            series2.LegendPointOptions.PointView = PointView.Values;
            series2.PointOptions.ValueNumericOptions.Precision = 2;
            series2.PointOptions.ValueNumericOptions.Format = NumericFormat.Currency;
            var payDataSourceProvider = new PagosPorDiaDataSourceProvider();
            // The payments query gets the same doctor id and range as the charges query, so both
            // lines cover the same period.
            var dataSource2 = payDataSourceProvider.GetReportSource(medicoId, startDate, endDate);
            foreach (var item in dataSource2) series2.Points.Add(new SeriesPoint(item.Day, item.Amount));
            // Pagos is added ahead of Cargos, so it comes first in the chart's series collection.
            chart.Series.AddRange(new[] { series2, series1 });
            
            // Line series are drawn on an XY diagram, and its X-axis labels are tilted 25 degrees
            // so neighbouring day labels have room.
            var diagram = chart.Diagram as XYDiagram;
            diagram.AxisX.Label.Angle = 25;

            return report;
        }

        /// <summary>
        /// <see cref="ReportProviderBase.Validate"/>
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        protected override ReportValidationResult Validate(ReportRequest request)
        {
            return new ReportValidationResult { IsValid = true };
        }

        /// <summary>
        /// Determina si este reporte se puede manejar para generar.
        /// </summary>
        /// <param name="reportId">Identificador del reporte.</param>
        /// <returns>True si el reporte puede ser manejado, de lo contrario false.</returns>
        public override bool CanHandle(int reportId)
        {
            // Report id 13 is the only id this provider claims.
            return reportId == 13;
        }

        /// <summary>
        ///     Obtiene el título del reporte.
        /// </summary>
        /// <returns>Título del reporte.</returns>
        protected override string GetTitle()
        {
            return "Cargos vs Pagos por Día";
        }
    }
}
