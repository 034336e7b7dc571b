/*
 * Builds a two-line currency chart of daily payments and charges for one medico over a date range,
 * drawing onto the ChartControl carried in the ChartRequest. Each series is filled from its own
 * provider's CantidadPorDia rows. Both series are then appended to the chart, and the X axis is
 * set to day steps with labels in the configured date pattern.
 */
using CV.Data;
using CV.Data.Interfaces;
using CV.Interface.Services.Models;
using CV.Interface.Services.Reports.DevExpress.DataSourceProviders;
using DevExpress.XtraCharts;
using System;

namespace CV.Interface.Services.Dashboard
{
    public class CargosPagosPorDiaChartCreator
    {
        /// <summary>
        /// Supplies the date pattern used for the X-axis labels.
        /// </summary>
        private readonly ICvConfigurationManager _configurationManager;
        public CargosPagosPorDiaChartCreator()
        {
            _configurationManager = new CvConfigurationManager();
        }
        /// <summary>
        /// Changes and returns the same chart that came in the request. AddRange appends, so series
        /// already on that chart stay, and a second call on the same chart adds another pair.
        /// </summary>
        public ChartControl Get(ChartRequest request)
        {

            var chart = request.Chart;
            chart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            var seriesName = "Cargos";
            var series = new Series(seriesName, ViewType.Line);



            series.LegendPointOptions.PointView = PointView.Values;
            // Shows two decimals in currency format, so an amount of 1234.5 appears as a currency
            // value ending in .50.
            series.PointOptions.ValueNumericOptions.Precision = 2;
            series.PointOptions.ValueNumericOptions.Format = NumericFormat.Currency;
            series.ValueScaleType = ScaleType.Numerical;
            series.ArgumentScaleType = ScaleType.DateTime;

            var provider =
                new CargosPorDiaDataSourceProvider();

            var newSet =
                provider.GetReportSource(request.MedicoId,
                    request.StartDate,
                    request.EndDate);

            foreach (CantidadPorDia item in newSet)
            {
                // Each row becomes one point, with its Day as the argument on the DateTime axis
                // and its Amount as the value.
                series.Points.Add(new SeriesPoint(item.Day, new object[] { item.Amount }));

            }

            var seriesPago = new Series("Pagos", ViewType.Line);


            seriesPago.LegendPointOptions.PointView = PointView.Values;
            seriesPago.ArgumentScaleType = ScaleType.DateTime;

            seriesPago.PointOptions.ValueNumericOptions.Precision = 2;
            seriesPago.PointOptions.ValueNumericOptions.Format = NumericFormat.Currency;

            var pagoProvider = new PagosPorDiaDataSourceProvider();
            var pagoNuevoSet = pagoProvider.GetReportSource(request.MedicoId,
                    request.StartDate,
                    request.EndDate);

            foreach (CantidadPorDia item in pagoNuevoSet)
            {
                seriesPago.Points.Add(new SeriesPoint(item.Day, new object[] { item.Amount }));
            }

            chart.Series.AddRange(new Series[] {seriesPago, series });
            // The diagram is read only after the line series are added, and it is cast to
            // XYDiagram, the diagram that line views are drawn on.
            var diagram = (XYDiagram)chart.Diagram;
            diagram.AxisX.Label.Angle = 25;


            diagram.AxisX.DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Day;
            diagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Day;
            // {A:...} formats each argument date with the configured pattern; a pattern of dd/MM
            // gives the template {A:dd/MM}.
            diagram.AxisX.Label.TextPattern = "{A:" + _configurationManager.GetDateTimeFormatPattern() + "}";

            return chart;
        }
    }
}
