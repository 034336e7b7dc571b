using System;
using CV.Interface.Helpers;
using DevExpress.XtraReports.UI;

namespace CV.Interface.Reports
{
    /// <summary>
    /// Resumen de una consulta: los datos del paciente y del médico, los signos vitales, el
    /// diagnóstico, el tratamiento y la terapéutica. Se enlaza a los datos de RP_CONSULTA,
    /// RP_PACIENTE_HISTORIA_CLINICA y RP_MEDICO que FrmConsultaBasica reúne.
    /// </summary>
    public partial class ConsultaSummary : XtraReport
    {
        public ConsultaSummary(int consultorioId)
        {
            InitializeComponent();

            DisplayName = xrLabel_Titulo.Text;
            xrLabel_Consultorio.Text = ReportHelper.GetConsultorioNombre(consultorioId);
            xrLabel_Fecha.Text = DateTime.Today.ToLongDateString();
        }
    }
}
