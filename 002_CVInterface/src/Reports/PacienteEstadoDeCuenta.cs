/*
 * Builds a patient's account statement report. The constructor fills the header labels, stores the
 * patient and date range as hidden report parameters, and wires BeforePrint handlers on the footer
 * labels. Each handler sums a column of the rows in DataSource under DataMember when its label is
 * about to print, so the totals reflect whatever data is bound at print time.
 */
using System;
using System.Drawing.Printing;
using CV.Interface.Helpers;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;

namespace CV.Interface.Reports
{
    /// <summary>
    /// Estado de cuenta de un paciente: sus cargos y abonos en el periodo, con totales y saldo.
    /// </summary>
    public partial class PacienteEstadoDeCuenta : XtraReport
    {
        public PacienteEstadoDeCuenta(int consultorioId, int pacienteId, DateTime startDate, DateTime endDate)
        {
            InitializeComponent();

            // Reuses the designer's title text as the document name, so the two always match.
            DisplayName = xrLabel_Titulo.Text;
            xrLabel_Consultorio.Text = ReportHelper.GetConsultorioNombre(consultorioId);
            xrLabel_Periodo.Text = ReportHelper.GetPeriodo(startDate, endDate);

            Parameters.Add(new Parameter { Name = "PacienteId", Type = typeof(int), Value = pacienteId, Visible = false });
            Parameters.Add(new Parameter { Name = "StartDate", Type = typeof(DateTime), Value = startDate, Visible = false });
            Parameters.Add(new Parameter { Name = "EndDate", Type = typeof(DateTime), Value = endDate, Visible = false });
            // These handlers read DataSource, so it must be assigned before the report renders.
            xrLabel_TotalDebito.BeforePrint += XrLabelTotalDebitoBeforePrint;
            xrLabel_TotalCredito.BeforePrint += XrLabelTotalCreditoBeforePrint;
            xrLabel_Saldo.BeforePrint += XrLabelSaldoBeforePrint;
        }

        #region Events
        private void XrLabelTotalDebitoBeforePrint(object sender, PrintEventArgs e)
        {
            xrLabel_TotalDebito.Text = ReportHelper.Sum(DataSource, DataMember, "DEBITO").ToString("C2");
        }

        private void XrLabelTotalCreditoBeforePrint(object sender, PrintEventArgs e)
        {
            xrLabel_TotalCredito.Text = ReportHelper.Sum(DataSource, DataMember, "CREDITO").ToString("C2");
        }

        /// <summary>
        /// Saldo del periodo: cargos menos abonos, como la columna SALDO de RP_CARGO_ESTADO.
        /// </summary>
        private void XrLabelSaldoBeforePrint(object sender, PrintEventArgs e)
        {
            // Sums both columns again instead of reading the other labels. For example, cargos of
            // 500 and abonos of 200 give "Saldo: " followed by 300 in the current culture's
            // currency format.
            var saldo = ReportHelper.Sum(DataSource, DataMember, "DEBITO") - ReportHelper.Sum(DataSource, DataMember, "CREDITO");
            xrLabel_Saldo.Text = "Saldo: " + saldo.ToString("C2");
        }
        #endregion
    }
}
