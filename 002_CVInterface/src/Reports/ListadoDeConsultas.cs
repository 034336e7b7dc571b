/*
 * Builds the consultation list report: the constructor fills the header with the consultorio name
 * and period, and the footer total is worked out only when the report prints, from whatever
 * DataSource and DataMember it holds then.
 */
using System;
using System.Drawing.Printing;
using CV.Interface.Helpers;
using DevExpress.XtraReports.UI;

namespace CV.Interface.Reports
{
    /// <summary>
    /// Listado de consultas del periodo con paciente, motivo, diagnóstico y médico.
    /// </summary>
    public partial class ListadoDeConsultas : XtraReport
    {
        public ListadoDeConsultas(int consultorioId, DateTime startDate, DateTime endDate)
        {
            InitializeComponent();

            // Uses the designer's fixed title text as the document name.
            DisplayName = xrLabel_Titulo.Text;
            xrLabel_Consultorio.Text = ReportHelper.GetConsultorioNombre(consultorioId);
            xrLabel_Periodo.Text = ReportHelper.GetPeriodo(startDate, endDate);
            xrLabel_Cantidad.BeforePrint += XrLabelCantidadBeforePrint;
        }

        #region Events
        private void XrLabelCantidadBeforePrint(object sender, PrintEventArgs e)
        {
            // Counts rows under the designer's DataMember, RP_LISTADOCONSULTAS.
            xrLabel_Cantidad.Text = string.Format("Total de consultas: {0}", ReportHelper.Count(DataSource, DataMember));
        }
        #endregion
    }
}
