/*
 * Fills a caller-supplied DevExpress chart with a pie of labelled patient counts for one doctor
 * and date range, taken from PacientesSexoDataSourceProvider. The doctor record is loaded only to
 * name the series.
 */
using CV.Core.Entities;
using CV.Interface.Services.Models;
using CV.Interface.Services.Reports.DevExpress.DataSourceProviders;
using CV.Services;
using CV.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraCharts;

namespace CV.Interface.Services.Dashboard
{
    public class PacientesPorSexoChartCreator
    {
        private IMedicoService _medicoService;

        public PacientesPorSexoChartCreator()
        {
            _medicoService = new MedicoService();
        }

        public ChartControl Get(ChartRequest request)
        {
            int medicoId = request.MedicoId;
            Medico medico = _medicoService.Get(medicoId);

            ChartControl chartCtrl = request.Chart;

            // Specify options for displaying the chart's legend.
            chartCtrl.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chartCtrl.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;

            Series pieChartSeries = new Series(medico.NombreApellidos, ViewType.Pie);
            pieChartSeries.LegendPointOptions.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            // Slice values are displayed as percentages with two decimals, while the points
            // themselves keep the raw counts.
            pieChartSeries.PointOptions.ValueNumericOptions.Precision = 2;
            pieChartSeries.PointOptions.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;

            PacientesSexoDataSourceProvider pacientesSexoDataProvider = new PacientesSexoDataSourceProvider();
            IEnumerable<LabelCountModel> data = pacientesSexoDataProvider.GetReportSourcePacienteSexo(medicoId, request.StartDate, request.EndDate);
            foreach (LabelCountModel d in data)
            {
                // Each model becomes one slice, with Label as argument and Count as value. Empty
                // data leaves the pie with no slices.
                pieChartSeries.Points.Add(new SeriesPoint(d.Label, d.Count));
            }


            // The series is appended to the chart that was passed in without clearing existing
            // series, and that same control is returned.
            chartCtrl.Series.AddRange(new[] { pieChartSeries });

            return chartCtrl;
        }
    }
}
