/*
 * Builds a pie-chart report of the diseases a doctor recorded most often over a date range. Create
 * stores the doctor id and parsed dates in instance fields, and every data call reads them, so
 * those fields must be set before GetChartSeries or GetReportSource runs. The chart shows the top
 * ten diseases plus an Otros slice that sums the rest. The report's own data source gets the full
 * list with no limit. Long disease names are cut before they become point arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CV.Interface.Reports;
using CV.Interface.Services.Models;
using CV.Interface.Services.Reports.DevExpress.DataSourceProviders;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;

namespace CV.Interface.Services.Reports.DevExpress.ReportProviders
{
    /// <summary>
    /// Obtiene reporte de Enfermadades más comunes.
    /// </summary>
    public class EnfermedadesMasComunesReportProvider : ReportDataProviderBase
    {
        /// <summary>
        /// Created once in the constructor and reused for both the limited and the unlimited query.
        /// </summary>
        private readonly EnfermedadesMasComunesDataSourceProvider _enfermedadesMasComunesDataSourceProvider;
        /// <summary>
        /// These fields are set by Create for each request and read by GetReportSource, so the
        /// instance carries the values of the last request it handled.
        /// </summary>
        private DateTime _startDate, _endDate;
        private int _medicoId;

        /// <summary>
        ///     Inicializa una nueva instancia de la clase <see cref="EnfermedadesMasComunesReportProvider"/>.
        /// </summary>
        public EnfermedadesMasComunesReportProvider()
        {
            _enfermedadesMasComunesDataSourceProvider = new EnfermedadesMasComunesDataSourceProvider();
        }

        /// <summary>
        /// <see cref="ReportProviderBase.Create"/>
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        protected override XtraReport Create(ReportRequest request)
        {
            var consultorioId = request.ConsultorioId;
            _medicoId = request.MedicoId;
            // Dates whose text doesn't parse fall back to today. The fields must be assigned here,
            // before GetChartSeries below queries with them.
            if (!DateTime.TryParse(request.StartDate.ToString(), out _startDate)) _startDate = DateTime.Today;

            if (!DateTime.TryParse(request.EndDate.ToString(), out _endDate)) _endDate = DateTime.Today;

            var report = new EnfermedadesMasComunes(GetTitle(), consultorioId, _startDate, _endDate);
            // Asks for the ten most frequent diseases, so the pie has at most eleven slices once
            // Otros is counted.
            report.xrChart_Report.Series.AddRange(GetChartSeries(10));
            report.xrChart_Report.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            report.xrChart_Report.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            // The report body is bound to the full list with no limit, turned into a list so the
            // report doesn't run the query again as it reads it.
            report.DataSource = GetReportSource().ToList();

            return report;
        }

        /// <summary>
        /// <see cref="ReportProviderBase.CanHandle"/>
        /// </summary>
        /// <param name="reportId"></param>
        /// <returns></returns>
        public override bool CanHandle(int reportId)
        {
            return reportId == 10;
        }

        /// <summary>
        /// <see cref="ReportProviderBase.Validate"/>
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        protected override ReportValidationResult Validate(ReportRequest request)
        {
            return new ReportValidationResult {IsValid = true};
        }

        /// <summary>
        /// Obtiene el título del reporte.
        /// </summary>
        /// <returns></returns>
        protected override string GetTitle()
        {
            return "Enfermedades más Comunes";
        }

        /// <summary>
        /// Obtiene series formateadas para XRChart.
        /// </summary>
        /// <param name="top">Top de las enfermedades más comunes.</param>
        /// <returns>Las series formateadas para XRChart.</returns>
        protected Series[] GetChartSeries(int? top)
        {
            var series = new Series(string.Empty, ViewType.Pie);

            // The limited list supplies the named slices.
            var mainSource = GetReportSource(top);

            // The same query with no limit returns every disease, and is used to find those
            // outside the top.
            var topWithOthers = GetReportSource().ToList();
            var source = new List<EnfermedadComun>();
            source.AddRange(mainSource.ToList());

            // Otros is built only when a limit was given and the full list has more than one
            // entry; with no limit every disease is already in the main list.
            if (top.HasValue && topWithOthers.Any() && topWithOthers.Count() > 1)
            {
                // A disease goes to Otros when no entry in the top list has the same name.
                // Example: with 12 diseases and the top 10 taken, two left over with counts 3 and
                // 2 give an Otros slice of 5.
                var others = topWithOthers.Where(x => !mainSource.Any(a => a.Enfermedad == x.Enfermedad)).ToList();
                if (others.Any())
                    source.Add(new EnfermedadComun {Enfermedad = "Otros", Count = others.Sum(s => s.Count)});
            }

            // Sorting by count, highest first, puts Otros wherever its size places it, not always
            // last.
            var points = CollectionToSeriesPoint(source.OrderByDescending(x => x.Count)).ToArray();
            series.Points.AddRange(points);
            // Point values are formatted as percentages, and the legend shows values.
            series.PointOptions.ValueNumericOptions.Format = NumericFormat.Percent;
            series.LegendPointOptions.PointView = PointView.Values;

            return new[] {series};
        }

        /// <summary>
        /// Obtiene los datos del reporte.
        /// </summary>
        /// <returns>Datos del reporte.</returns>
        private IEnumerable<EnfermedadComun> GetReportSource(int? top = null)
        {
            return _enfermedadesMasComunesDataSourceProvider.Get(_medicoId, _startDate, _endDate, top);
        }

        /// <summary>
        ///     Obtiene series formateadas para XRChart.
        /// </summary>
        /// <param name="top">Top de enfermedades más comunes.</param>
        /// <returns></returns>
        protected Series[] GetSeries(int? top)
        {
            // Builds the same kind of pie as GetChartSeries but straight from the limited list: no
            // Otros slice, no reordering and no percent formatting.
            var series = new Series(string.Empty, ViewType.Pie);
            var source = GetReportSource(top);
            var points = CollectionToSeriesPoint(source).ToArray();
            series.Points.AddRange(points);
            return new[] {series};
        }

        private static IEnumerable<SeriesPoint> CollectionToSeriesPoint(IEnumerable<EnfermedadComun> datasource)
        {
            var points = new List<SeriesPoint>();

            foreach (var item in datasource)
            {
                var enfermedad = string.Empty;
                // A null or empty name becomes an empty argument. A name over 100 characters keeps
                // its first 99, so a 150-character name becomes 99 characters, while one of
                // exactly 100 stays whole.
                if (!string.IsNullOrEmpty(item.Enfermedad))
                    enfermedad = item.Enfermedad.Length > 100 ? item.Enfermedad.Substring(0, 99) : item.Enfermedad;

                points.Add(new SeriesPoint(enfermedad, item.Count));
            }

            return points;
        }
    }
}
