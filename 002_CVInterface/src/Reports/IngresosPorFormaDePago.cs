using System;
using System.Drawing.Printing;
using CV.Interface.Helpers;
using DevExpress.XtraReports.UI;

namespace CV.Interface.Reports
{
    /// <summary>
    /// Ingresos por forma de pago: gráfica y listado de los importes cobrados por forma de pago, con su total.
    /// </summary>
    public partial class IngresosPorFormaDePago : XtraReport
    {
        public IngresosPorFormaDePago(string title, int consultorioId, DateTime startDate, DateTime endDate)
        {
            InitializeComponent();

            DisplayName = title;
            xrLabel_Titulo.Text = title;
            xrLabel_Consultorio.Text = ReportHelper.GetConsultorioNombre(consultorioId);

            // ReportRequest le suma un día a la fecha final para que las consultas incluyan todo el último día.
            xrLabel_Periodo.Text = ReportHelper.GetPeriodo(startDate, endDate.AddDays(-1));
            xrLabel_TotalAmount.BeforePrint += XrLabelTotalAmountBeforePrint;
        }

        #region Events
        private void XrLabelTotalAmountBeforePrint(object sender, PrintEventArgs e)
        {
            xrLabel_TotalAmount.Text = ReportHelper.Sum(DataSource, DataMember, "Amount").ToString("C2");
        }
        #endregion
    }
}
