/*
 * Fills a caller-supplied DevExpress chart with three bar series of patient counts by age label,
 * one for each genero value passed to PacientesSexoDataSourceProvider. Get sets the legend, adds
 * the series built by PacienteSexoEdadSeries, then tilts the X-axis labels.
 * GetPacienteSexoEdadSeries loads each series with the request's doctor and dates.
 */
using CV.Interface.Services.Models;
using CV.Interface.Services.Reports.DevExpress.DataSourceProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraCharts;

namespace CV.Interface.Services.Dashboard
{
    public class PacientesPorSexoEdadChartCreator
    {

        public ChartControl Get(ChartRequest request)
        {
            ChartControl chart = request.Chart;
            // Specify options for displaying the chart's legend.

            ((ChartControl)chart).Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            ((ChartControl)chart).Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;

            ((ChartControl)chart).Series.AddRange(PacienteSexoEdadSeries(request));
            // The diagram is read after the series are added, since DevExpress derives it from the
            // series' view type. The bar view gives an XYDiagram, which this cast requires.
            AxisLabel chartLabel = ((XYDiagram)((ChartControl)chart).Diagram).AxisX.Label;
            chartLabel.Angle = 25;
            return (ChartControl)chart;
        }
        private Series[] PacienteSexoEdadSeries(ChartRequest request)
        {
            Series seriesHombre = GetPacienteSexoEdadSeries("M", ViewType.Bar, request);
            ((SeriesBase)seriesHombre).PointOptions.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
            ((SeriesBase)seriesHombre).LegendPointOptions.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;

            Series seriesMujer = GetPacienteSexoEdadSeries("F", ViewType.Bar, request);

            ((SeriesBase)seriesMujer).PointOptions.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
            ((SeriesBase)seriesMujer).LegendPointOptions.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;

            
            // The third series passes string.Empty as genero. The array order M, F, empty sets the
            // order of the series on the chart.
            Series seriesOtro = GetPacienteSexoEdadSeries(string.Empty, ViewType.Bar, request);

            ((SeriesBase)seriesOtro).PointOptions.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
            ((SeriesBase)seriesOtro).LegendPointOptions.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;


            return new[] { seriesHombre, seriesMujer, seriesOtro };
        }

        private Series GetPacienteSexoEdadSeries(string genero, ViewType viewType, ChartRequest request)
        {

            // A new provider is created for each series, so one chart creates three.
            PacientesSexoDataSourceProvider pacientesSexoDataProvider = new PacientesSexoDataSourceProvider();
            Series series = new Series(pacientesSexoDataProvider.GeneroSeriesLabel(genero), viewType);
            IEnumerable<LabelCountModel> data = pacientesSexoDataProvider.GetReportSourcePacienteSexoEdad(genero, request.MedicoId, request.StartDate, request.EndDate);

            foreach (LabelCountModel d in data)
            {
                // The argument is the age label built from Label2, not Label. Bars from the three
                // series that share an argument are grouped together, and Count gives each bar's
                // height.
                series.Points.Add(new SeriesPoint(pacientesSexoDataProvider.AgeSeriesLabel(d.Label2), d.Count));
                
            }

            return series;
        }
    }
}
