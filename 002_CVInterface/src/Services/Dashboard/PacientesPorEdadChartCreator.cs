/*
 * Draws a doughnut of patient counts per age label for one medico and date range, on the request's
 * chart. The medico is loaded first so that the series carries the doctor's full name. Each
 * LabelCountModel from PacientesPorEdadDataSourceProvider then becomes one slice.
 */
using CV.Core.Entities;
using CV.Interface.Services.Models;
using CV.Interface.Services.Reports.DevExpress.DataSourceProviders;
using CV.Services;
using CV.Services.Interfaces;
using DevExpress.XtraCharts;

namespace CV.Interface.Services.Dashboard
{
    public class PacientesPorEdadChartCreator
    {
        private readonly IMedicoService _medicoService;
        public PacientesPorEdadChartCreator()
        {
            _medicoService = new MedicoService();
        }

        public ChartControl Get(ChartRequest request)
        {

            var medId = request.MedicoId;
            // The id must resolve to a Medico, because its NombreApellidos is read directly to
            // name the series.
            Medico medico = _medicoService.Get(medId);
            var chart = request.Chart;
            chart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            
            var series = new Series(medico.NombreApellidos, ViewType.Doughnut);
              
                series.LegendPointOptions.PointView = PointView.Values;
                series.PointOptions.ValueNumericOptions.Precision = 2;
                // Point values in labels and legend are shown in percent format with two decimals.
                series.PointOptions.ValueNumericOptions.Format = NumericFormat.Percent;
                

            PacientesPorEdadDataSourceProvider provider = 
                new PacientesPorEdadDataSourceProvider();
                
            var newSet = 
                provider.Get(request.MedicoId, 
                    request.StartDate, 
                    request.EndDate);

            foreach (LabelCountModel item in newSet)
            {
                // Label becomes the slice argument and the integer Count its value, widened to
                // double. Label2 is not read here.
                series.Points.Add(new SeriesPoint(item.Label, new double[] { item.Count }));
            }

            chart.Series.AddRange(new Series[] { series });
            
            return chart;
        }
    }
}
