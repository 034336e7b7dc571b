/*
 * Fills the patient consultation history report: the constructor sets header labels, and the
 * footer's consultation count is filled in at print time from the bound data.
 */
using System;
using System.Drawing.Printing;
using CV.Interface.Helpers;
using DevExpress.XtraReports.UI;

namespace CV.Interface.Reports
{
    /// <summary>
    /// Historial de consultas de un paciente: sus datos, alergias y cada consulta.
    /// </summary>
    public partial class ConsultaAllSummary : XtraReport
    {
        public ConsultaAllSummary(int consultorioId)
        {
            InitializeComponent();

            // Reuses the designer's title text, so it must run after InitializeComponent.
            DisplayName = xrLabel_Titulo.Text;
            xrLabel_Consultorio.Text = ReportHelper.GetConsultorioNombre(consultorioId);
            xrLabel_Periodo.Text = DateTime.Today.ToLongDateString();
            xrLabel_Cantidad.BeforePrint += XrLabelCantidadBeforePrint;
        }

        #region Events
        private void XrLabelCantidadBeforePrint(object sender, PrintEventArgs e)
        {
            // Counted in BeforePrint so it uses the DataSource set after construction.
            xrLabel_Cantidad.Text = string.Format("Total de consultas: {0}", ReportHelper.Count(DataSource, DataMember));
        }
        #endregion
    }
}
