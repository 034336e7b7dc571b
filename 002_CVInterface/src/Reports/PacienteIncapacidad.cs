/*
 * Builds the report of one patient's disability leaves (incapacidades). The constructor fills the
 * header with the clinic name and today's date. The footer total is filled in at print time by
 * counting the rows of DataMember in DataSource.
 */
using System;
using System.Drawing.Printing;
using CV.Interface.Helpers;
using DevExpress.XtraReports.UI;

namespace CV.Interface.Reports
{
    /// <summary>
    /// Incapacidades de un paciente.
    /// </summary>
    public partial class PacienteIncapacidad : XtraReport
    {
        public PacienteIncapacidad(int consultorioId)
        {
            InitializeComponent();

            DisplayName = xrLabel_Titulo.Text;
            xrLabel_Consultorio.Text = ReportHelper.GetConsultorioNombre(consultorioId);
            xrLabel_Periodo.Text = DateTime.Today.ToLongDateString();
            // The count is taken when the footer prints, so a DataSource assigned after
            // construction is still counted.
            xrLabel_Cantidad.BeforePrint += XrLabelCantidadBeforePrint;
        }

        #region Events
        private void XrLabelCantidadBeforePrint(object sender, PrintEventArgs e)
        {
            xrLabel_Cantidad.Text = string.Format("Total de incapacidades: {0}", ReportHelper.Count(DataSource, DataMember));
        }
        #endregion
    }
}
