using System;
using System.Drawing.Printing;
using CV.Interface.Helpers;
using DevExpress.XtraReports.UI;

namespace CV.Interface.Reports
{
    /// <summary>
    /// Transacciones por día: los cargos y abonos de los pacientes del médico, con sus totales.
    /// </summary>
    public partial class TransaccionesPorDia : XtraReport
    {
        public TransaccionesPorDia(string title, int consultorioId, DateTime startDate, DateTime endDate)
        {
            InitializeComponent();

            DisplayName = title;
            xrLabel_Titulo.Text = title;
            xrLabel_Consultorio.Text = ReportHelper.GetConsultorioNombre(consultorioId);

            // ReportRequest le suma un día a la fecha final para que las consultas incluyan todo el último día.
            xrLabel_Periodo.Text = ReportHelper.GetPeriodo(startDate, endDate.AddDays(-1));
            xrLabel_TotalDebito.BeforePrint += XrLabelTotalDebitoBeforePrint;
            xrLabel_TotalCredito.BeforePrint += XrLabelTotalCreditoBeforePrint;
        }

        #region Events
        private void XrLabelTotalDebitoBeforePrint(object sender, PrintEventArgs e)
        {
            xrLabel_TotalDebito.Text = ReportHelper.Sum(DataSource, DataMember, "Debito").ToString("C2");
        }

        private void XrLabelTotalCreditoBeforePrint(object sender, PrintEventArgs e)
        {
            xrLabel_TotalCredito.Text = ReportHelper.Sum(DataSource, DataMember, "Credito").ToString("C2");
        }
        #endregion
    }
}
