/*
 * Builds report 9: two charts of a doctor's patients by sex over a date range. Create stores the
 * doctor id and dates in fields. It fills the first chart with a pie series of counts per sex. It
 * fills the second with three stacked-bar series, for the codes "M", "F" and the empty string,
 * whose points are counts per age label. All data and series labels come from one
 * PacientesSexoDataSourceProvider, and the series helpers read the fields, so they depend on
 * Create setting them first.
 */
using CV.Data.DataProvider;
using CV.Interface.Reports;
using CV.Interface.Services.Models;
using CV.Interface.Services.Reports.DevExpress.DataSourceProviders;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;

namespace CV.Interface.Services.Reports.DevExpress.ReportProviders
{
    public class PacienteSexoReportProvider : ReportDataProviderBase
    {
        private DateTime _startDate;
        private DateTime _endDate;
        private int _medicoId;

        /// <summary>
        /// Created once in the constructor and reused for every query and label this class needs.
        /// </summary>
        private readonly PacientesSexoDataSourceProvider _pacienteSexoDataSourceProvider;
        public PacienteSexoReportProvider()
            : base()
        {
            _pacienteSexoDataSourceProvider = new PacientesSexoDataSourceProvider();
        }

        /// <summary>
        /// Each report makes four calls for data: one for the pie and one for each of the three sex
        /// codes.
        /// </summary>
        protected override XtraReport Create(ReportRequest request)
        {
            var consultorioId = request.ConsultorioId;
            _medicoId = request.MedicoId;
            // A date whose text form does not parse falls back to today.
            if (!DateTime.TryParse(request.StartDate.ToString(), out _startDate))
            {
                _startDate = DateTime.Today;
            }

            if (!DateTime.TryParse(request.EndDate.ToString(), out _endDate))
            {
                _endDate = DateTime.Today;
            }
            // The report gets no data source; both charts are filled with series points built in
            // this class.
            var report = new ReportChart2(GetTitle(), consultorioId, _startDate, _endDate);
            report.xrChart_Report.Series.AddRange(PacienteSexoSeries());
            // The second chart's diagram is cast to XYDiagram, the diagram bar views use, so its X
            // axis labels can be tilted by 45 degrees.
            report.xrChart_Report2.Series.AddRange(PacienteSexoEdadSeries());
            ((XYDiagram)report.xrChart_Report2.Diagram).AxisX.Label.Angle = 45;

            return report;
        }

        /// <summary>
        /// Claims only report id 9.
        /// </summary>
        public override bool CanHandle(int reportId)
        {
            return reportId == 9;
        }

        protected override ReportValidationResult Validate(ReportRequest request)
        {
            return new ReportValidationResult { IsValid = true };
        }

        protected override string GetTitle()
        {
            return "Pacientes por Sexo";
        }

        private Series[] PacienteSexoSeries()
        {
            var series = GetPacienteSexoSeries(ViewType.Pie);
            // Pie values are shown as percentages, each slice's share of all counted patients, and
            // legend entries show those values.
            series.PointOptions.ValueNumericOptions.Format = NumericFormat.Percent;
            series.LegendPointOptions.PointView = PointView.Values;
            return new Series[] { series };
        }

        /// <summary>
        /// One point is added per row from the data-source provider, labelled with the row's Label
        /// and valued with its Count.
        /// </summary>
        private Series GetPacienteSexoSeries(global::DevExpress.XtraCharts.ViewType viewType)
        {
            var series = new global::DevExpress.XtraCharts.Series("Pacientes por Sexo", viewType);
            var source = GetReportSourcePacienteSexo();

            foreach (var item in source)
            {
                series.Points.Add(new global::DevExpress.XtraCharts.SeriesPoint(item.Label, new double[] { item.Count }));
            }

            return series;
        }

        private IEnumerable<LabelCountModel> GetReportSourcePacienteSexo()
        {

            return _pacienteSexoDataSourceProvider.GetReportSourcePacienteSexo(_medicoId, _startDate, _endDate);

        }

        /// <summary>
        /// Points that share an age label stack into one bar. For example, 3 patients coded "M" and
        /// 5 coded "F" under one age label give a bar of height 8, in two segments.
        /// </summary>
        private Series[] PacienteSexoEdadSeries()
        {

            var mSeries = GetPacienteSexoEdadSeries("M", ViewType.StackedBar);
            mSeries.PointOptions.ValueNumericOptions.Format = NumericFormat.Number;
            mSeries.LegendPointOptions.PointView = PointView.Values;

            var fSeries = GetPacienteSexoEdadSeries("F", ViewType.StackedBar);
            fSeries.PointOptions.ValueNumericOptions.Format = NumericFormat.Number;
            fSeries.LegendPointOptions.PointView = PointView.Values;

            // The empty code is queried and plotted as its own series, named by GeneroSeriesLabel
            // just like the other two.
            var noEspecificadoSeries = GetPacienteSexoEdadSeries(string.Empty, ViewType.StackedBar);
            noEspecificadoSeries.PointOptions.ValueNumericOptions.Format = NumericFormat.Number;
            noEspecificadoSeries.LegendPointOptions.PointView = PointView.Values;

            return new Series[] { mSeries, fSeries, noEspecificadoSeries };
        }

        /// <summary>
        /// The series name and every point argument come from the data-source provider's label
        /// helpers: the name from the sex code, and each argument from the row's Label2.
        /// </summary>
        private Series GetPacienteSexoEdadSeries(string genero, ViewType viewType)
        {
            var series = new global::DevExpress.XtraCharts.Series(_pacienteSexoDataSourceProvider.GeneroSeriesLabel(genero), viewType);
            var source = GetReportSourcePacienteSexoEdad(genero);

            foreach (var item in source)
            {
                series.Points.Add(new global::DevExpress.XtraCharts.SeriesPoint(_pacienteSexoDataSourceProvider.AgeSeriesLabel(item.Label2), new double[] { item.Count }));
            }

            return series;
        }

        /// <summary>
        /// Passes the sex code together with the stored doctor and date range; this runs once per
        /// series.
        /// </summary>
        private IEnumerable<LabelCountModel> GetReportSourcePacienteSexoEdad(string genero)
        {
            return _pacienteSexoDataSourceProvider.GetReportSourcePacienteSexoEdad(genero, _medicoId, _startDate, _endDate);

        }


    }
}
