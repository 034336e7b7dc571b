/*
 * Builds the most-prescribed medications report for one médico. Create fixes the médico and the
 * date range in fields, adds a pie of the top ten medications plus an Otros slice for the rest,
 * and binds the full list as the report's data source. Every read goes through GetReportSource,
 * which passes those fields and an optional limit to the data source provider, so the fields must
 * be set before any chart or data call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using FirebirdSql.Data.FirebirdClient;


using CV.Interface.Reports;
using CV.Interface.Services.Models;
using CV.Interface.Services.Reports.DevExpress.DataSourceProviders;

using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;



namespace CV.Interface.Services.Reports.DevExpress.ReportProviders
{
    public class MedicamentosMasRecetadosReportProvider : ReportDataProviderBase
    {
        private readonly MedicamentosMasRecetadosDataSourceProvider _medicamentosMasRecetadosDataSourceProvider;
        /// <summary>
        /// Assigned in Create and read on each GetReportSource call.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;
        private int _medicoId;

        public MedicamentosMasRecetadosReportProvider()
        {
            _medicamentosMasRecetadosDataSourceProvider = new MedicamentosMasRecetadosDataSourceProvider();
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

            var report = new MedicamentosMasRecetados(GetTitle(), consultorioId, _startDate, _endDate);
            // Allows at most ten named slices before Otros. This call queries the provider twice,
            // and the DataSource line below queries it once more for the unlimited list.
            report.xrChart_Report.Series.AddRange(GetChartSeries(10));

            report.xrChart_Report.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            report.xrChart_Report.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            report.DataSource = GetReportSource(null).ToList();

            return report;
        }

        public override bool CanHandle(int reportId)
        {
            return reportId == 16;
        }

        protected override ReportValidationResult Validate(ReportRequest request)
        {
            return new ReportValidationResult() { IsValid = true };
        }

        protected override string GetTitle()
        {
            return "Medicamentos más Recetados";
        }

        protected Series[] GetChartSeries(int? top)
        {
            var series = new Series(string.Empty, ViewType.Pie);

            var source = GetReportSource(top);
            var rawSource = GetReportSource(null).ToList();

            var chartSource = new List<MedicamentoRecetado>();
            chartSource.AddRange(source.ToList());

            // Otros is added only when a limit was asked for and the full list has at least two
            // items; if the top list already covers everything, its count is 0.
            if (top.HasValue && rawSource.Any() && rawSource.Count() > 1)
            {
                // Membership is decided by medication name, so with 12 medications and a top of
                // 10, Otros sums the counts of the 2 that are left out.
                var otherList = rawSource.Where(x => !source.Any(a => a.Medicamento == x.Medicamento)).ToList();

                chartSource.Add(new MedicamentoRecetado()
                {
                    Medicamento = "Otros",
                    Count = otherList.Sum(s => s.Count)
                });
            }

            // Sorting after Otros is added places it by its count instead of always last.
            var points = CollectionToSeriesPoint(chartSource.OrderByDescending(x => x.Count));
            series.Points.AddRange(points.ToArray());
            series.PointOptions.ValueNumericOptions.Format = NumericFormat.Percent;
            series.LegendPointOptions.PointView = PointView.ArgumentAndValues;

            return new Series[] { series };
        }

        private IEnumerable<MedicamentoRecetado> GetReportSource(int? top)
        {
            return _medicamentosMasRecetadosDataSourceProvider.Get(_medicoId, _startDate, _endDate, top);
        }

        protected Series[] GetSeries(int? top)
        {
            var report = new Series(string.Empty, ViewType.Pie);
            IEnumerable<MedicamentoRecetado> source = GetReportSource(top);
            var collection = CollectionToSeriesPoint(source);

            report.Points.AddRange(collection.ToArray());

            return new Series[] { report };
        }

        private static IEnumerable<SeriesPoint> CollectionToSeriesPoint(IEnumerable<MedicamentoRecetado> datasource)
        {
			var collection = new List<SeriesPoint>();

			foreach(var item in datasource) {
				var valueType = string.Empty;

				if (!string.IsNullOrEmpty(item.Medicamento)) {
					// Labels longer than 100 characters are cut to their first 99; a 100-character
					// name stays whole, and a null or empty name gives an empty label.
					valueType = item.Medicamento.Length > 100 ? item.Medicamento.Substring(0, 99) : item.Medicamento;
				}

				collection.Add(new SeriesPoint(valueType, new double[] { item.Count }));
			}

            return collection;
        }
    }
}
