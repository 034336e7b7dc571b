/*
 * Draws one line series of daily consultation counts for a medico over the request's date range,
 * onto the request's chart. The counts come from ConsultasPorDiaDataSourceProvider as
 * PacientesPorDia rows. The X axis is then stepped by day and labelled with the configured date
 * pattern.
 */
using CV.Data;
using CV.Data.Interfaces;
using CV.Interface.Services.Models;
using CV.Interface.Services.Reports.DevExpress.DataSourceProviders;
using DevExpress.XtraCharts;
using System;

namespace CV.Interface.Services.Dashboard
{
    public class ConsultasPorDiaChartCreator
    {
        private readonly ICvConfigurationManager _configurationManager;
        public ConsultasPorDiaChartCreator()
        {
            _configurationManager = new CvConfigurationManager();
        }
        public ChartControl Get(ChartRequest request)
        {

            var chart = request.Chart;
            chart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            var seriesName = "Consultas";
            var series = new Series(seriesName, ViewType.Line);



            series.LegendPointOptions.PointView = PointView.Values;
            // Uses plain number format and sets no precision, unlike the currency series in the
            // charges and payments chart.
            series.PointOptions.ValueNumericOptions.Format = NumericFormat.Number;
            series.ValueScaleType = ScaleType.Numerical;
            series.ArgumentScaleType = ScaleType.DateTime;

            var provider =
                new ConsultasPorDiaDataSourceProvider();

            var newSet =
                provider.GetReportSource(request.MedicoId,
                    request.StartDate,
                    request.EndDate);

            foreach (PacientesPorDia item in newSet)
            {
                // The integer Count is widened to double for the point value, and Day is the
                // argument.
                series.Points.Add(new SeriesPoint(item.Day, new double[] { item.Count }));
            }

            // The series is appended to whatever the chart already holds. The diagram is cast only
            // after this, because line series sit on an XYDiagram.
            chart.Series.AddRange(new Series[] { series });
            var diagram = (XYDiagram)chart.Diagram;
            diagram.AxisX.Label.Angle = 25;


            diagram.AxisX.DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Day;
            diagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Day;
            diagram.AxisX.Label.TextPattern = "{A:" + _configurationManager.GetDateTimeFormatPattern() + "}";
            return chart;
        }
    }
}
