using System;
using CV.Interface.Helpers;
using DevExpress.XtraReports.UI;

namespace CV.Interface.Reports
{
    /// <summary>
    /// Medicamentos más recetados: gráfica de los principales y listado de medicamentos con su cantidad.
    /// </summary>
    public partial class MedicamentosMasRecetados : XtraReport
    {
        public MedicamentosMasRecetados(string title, int consultorioId, DateTime startDate, DateTime endDate)
        {
            InitializeComponent();

            DisplayName = title;
            xrLabel_Titulo.Text = title;
            xrLabel_Consultorio.Text = ReportHelper.GetConsultorioNombre(consultorioId);

            // ReportRequest le suma un día a la fecha final para que las consultas incluyan todo el último día.
            xrLabel_Periodo.Text = ReportHelper.GetPeriodo(startDate, endDate.AddDays(-1));
        }
    }
}
