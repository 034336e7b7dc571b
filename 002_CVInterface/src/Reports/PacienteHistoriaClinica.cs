using System;
using CV.Interface.Helpers;
using DevExpress.XtraReports.UI;

namespace CV.Interface.Reports
{
    /// <summary>
    /// Historia clínica de un paciente: sus datos, antecedentes y primera consulta.
    /// </summary>
    public partial class PacienteHistoriaClinica : XtraReport
    {
        public PacienteHistoriaClinica(int consultorioId)
        {
            InitializeComponent();

            DisplayName = xrLabel_Titulo.Text;
            xrLabel_Consultorio.Text = ReportHelper.GetConsultorioNombre(consultorioId);
            xrLabel_Periodo.Text = DateTime.Today.ToLongDateString();
        }
    }
}
