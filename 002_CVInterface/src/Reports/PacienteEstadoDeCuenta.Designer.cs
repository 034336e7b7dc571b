namespace CV.Interface.Reports
{
    partial class PacienteEstadoDeCuenta
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.GroupHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrLabel_Consultorio = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Titulo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Periodo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Encabezado1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoValor1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Encabezado2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoValor2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Encabezado3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoValor3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Columna1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Dato1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Columna2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Dato2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Columna3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Dato3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Columna4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Dato4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Columna5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Dato5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Columna6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Dato6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine_Columnas = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel_Total = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_TotalDebito = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_TotalCredito = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Saldo = new DevExpress.XtraReports.UI.XRLabel();

            // 
            // xrLabel_Consultorio
            // 
            this.xrLabel_Consultorio.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Consultorio.LocationF = new System.Drawing.PointF(0F, 0F);
            this.xrLabel_Consultorio.Name = "xrLabel_Consultorio";
            this.xrLabel_Consultorio.SizeF = new System.Drawing.SizeF(750F, 25F);
            this.xrLabel_Consultorio.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xrLabel_Titulo
            // 
            this.xrLabel_Titulo.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Titulo.LocationF = new System.Drawing.PointF(0F, 25F);
            this.xrLabel_Titulo.Name = "xrLabel_Titulo";
            this.xrLabel_Titulo.SizeF = new System.Drawing.SizeF(750F, 25F);
            this.xrLabel_Titulo.Text = "Estado de Cuenta";
            this.xrLabel_Titulo.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xrLabel_Periodo
            // 
            this.xrLabel_Periodo.LocationF = new System.Drawing.PointF(0F, 53F);
            this.xrLabel_Periodo.Name = "xrLabel_Periodo";
            this.xrLabel_Periodo.SizeF = new System.Drawing.SizeF(750F, 20F);
            this.xrLabel_Periodo.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xrLabel_Encabezado1
            // 
            this.xrLabel_Encabezado1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Encabezado1.LocationF = new System.Drawing.PointF(0F, 78F);
            this.xrLabel_Encabezado1.Name = "xrLabel_Encabezado1";
            this.xrLabel_Encabezado1.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.xrLabel_Encabezado1.Text = "Médico:";
            // 
            // xrLabel_EncabezadoValor1
            // 
            this.xrLabel_EncabezadoValor1.LocationF = new System.Drawing.PointF(120F, 78F);
            this.xrLabel_EncabezadoValor1.Name = "xrLabel_EncabezadoValor1";
            this.xrLabel_EncabezadoValor1.SizeF = new System.Drawing.SizeF(630F, 20F);
            this.xrLabel_EncabezadoValor1.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RP_MEDICO.NOMBRE] + ' ' + [RP_MEDICO.APELLIDO] + ' ' + [RP_MEDICO.SEGUNDOAPELLIDO]"));
            // 
            // xrLabel_Encabezado2
            // 
            this.xrLabel_Encabezado2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Encabezado2.LocationF = new System.Drawing.PointF(0F, 100F);
            this.xrLabel_Encabezado2.Name = "xrLabel_Encabezado2";
            this.xrLabel_Encabezado2.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.xrLabel_Encabezado2.Text = "Paciente:";
            // 
            // xrLabel_EncabezadoValor2
            // 
            this.xrLabel_EncabezadoValor2.LocationF = new System.Drawing.PointF(120F, 100F);
            this.xrLabel_EncabezadoValor2.Name = "xrLabel_EncabezadoValor2";
            this.xrLabel_EncabezadoValor2.SizeF = new System.Drawing.SizeF(630F, 20F);
            this.xrLabel_EncabezadoValor2.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RP_PACIENTE.NOMBREAPELLIDOS]"));
            // 
            // xrLabel_Encabezado3
            // 
            this.xrLabel_Encabezado3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Encabezado3.LocationF = new System.Drawing.PointF(0F, 122F);
            this.xrLabel_Encabezado3.Name = "xrLabel_Encabezado3";
            this.xrLabel_Encabezado3.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.xrLabel_Encabezado3.Text = "Expediente:";
            // 
            // xrLabel_EncabezadoValor3
            // 
            this.xrLabel_EncabezadoValor3.LocationF = new System.Drawing.PointF(120F, 122F);
            this.xrLabel_EncabezadoValor3.Name = "xrLabel_EncabezadoValor3";
            this.xrLabel_EncabezadoValor3.SizeF = new System.Drawing.SizeF(630F, 20F);
            this.xrLabel_EncabezadoValor3.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RP_PACIENTE.EXPEDIENTENO]"));
            // 
            // xrLabel_Columna1
            // 
            this.xrLabel_Columna1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Columna1.LocationF = new System.Drawing.PointF(0F, 0F);
            this.xrLabel_Columna1.Name = "xrLabel_Columna1";
            this.xrLabel_Columna1.SizeF = new System.Drawing.SizeF(90F, 20F);
            this.xrLabel_Columna1.Text = "Fecha";
            // 
            // xrLabel_Dato1
            // 
            this.xrLabel_Dato1.LocationF = new System.Drawing.PointF(0F, 0F);
            this.xrLabel_Dato1.Name = "xrLabel_Dato1";
            this.xrLabel_Dato1.SizeF = new System.Drawing.SizeF(90F, 20F);
            this.xrLabel_Dato1.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CARGO_ESTADO.FECHA", "{0:d}"));
            // 
            // xrLabel_Columna2
            // 
            this.xrLabel_Columna2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Columna2.LocationF = new System.Drawing.PointF(90F, 0F);
            this.xrLabel_Columna2.Name = "xrLabel_Columna2";
            this.xrLabel_Columna2.SizeF = new System.Drawing.SizeF(170F, 20F);
            this.xrLabel_Columna2.Text = "Concepto";
            // 
            // xrLabel_Dato2
            // 
            this.xrLabel_Dato2.LocationF = new System.Drawing.PointF(90F, 0F);
            this.xrLabel_Dato2.Name = "xrLabel_Dato2";
            this.xrLabel_Dato2.SizeF = new System.Drawing.SizeF(170F, 20F);
            this.xrLabel_Dato2.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RP_CARGO_ESTADO.CONCEPTO] + [RP_CARGO_ESTADO.FORMAPAGO]"));
            // 
            // xrLabel_Columna3
            // 
            this.xrLabel_Columna3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Columna3.LocationF = new System.Drawing.PointF(260F, 0F);
            this.xrLabel_Columna3.Name = "xrLabel_Columna3";
            this.xrLabel_Columna3.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Columna3.Text = "Observaciones";
            // 
            // xrLabel_Dato3
            // 
            this.xrLabel_Dato3.LocationF = new System.Drawing.PointF(260F, 0F);
            this.xrLabel_Dato3.Name = "xrLabel_Dato3";
            this.xrLabel_Dato3.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Dato3.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CARGO_ESTADO.OBSERVACIONES"));
            // 
            // xrLabel_Columna4
            // 
            this.xrLabel_Columna4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Columna4.LocationF = new System.Drawing.PointF(420F, 0F);
            this.xrLabel_Columna4.Name = "xrLabel_Columna4";
            this.xrLabel_Columna4.SizeF = new System.Drawing.SizeF(110F, 20F);
            this.xrLabel_Columna4.Text = "Cargo";
            this.xrLabel_Columna4.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // xrLabel_Dato4
            // 
            this.xrLabel_Dato4.LocationF = new System.Drawing.PointF(420F, 0F);
            this.xrLabel_Dato4.Name = "xrLabel_Dato4";
            this.xrLabel_Dato4.SizeF = new System.Drawing.SizeF(110F, 20F);
            this.xrLabel_Dato4.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.xrLabel_Dato4.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CARGO_ESTADO.DEBITO", "{0:C2}"));
            // 
            // xrLabel_Columna5
            // 
            this.xrLabel_Columna5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Columna5.LocationF = new System.Drawing.PointF(530F, 0F);
            this.xrLabel_Columna5.Name = "xrLabel_Columna5";
            this.xrLabel_Columna5.SizeF = new System.Drawing.SizeF(110F, 20F);
            this.xrLabel_Columna5.Text = "Abono";
            this.xrLabel_Columna5.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // xrLabel_Dato5
            // 
            this.xrLabel_Dato5.LocationF = new System.Drawing.PointF(530F, 0F);
            this.xrLabel_Dato5.Name = "xrLabel_Dato5";
            this.xrLabel_Dato5.SizeF = new System.Drawing.SizeF(110F, 20F);
            this.xrLabel_Dato5.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.xrLabel_Dato5.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CARGO_ESTADO.CREDITO", "{0:C2}"));
            // 
            // xrLabel_Columna6
            // 
            this.xrLabel_Columna6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Columna6.LocationF = new System.Drawing.PointF(640F, 0F);
            this.xrLabel_Columna6.Name = "xrLabel_Columna6";
            this.xrLabel_Columna6.SizeF = new System.Drawing.SizeF(110F, 20F);
            this.xrLabel_Columna6.Text = "Saldo";
            this.xrLabel_Columna6.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // xrLabel_Dato6
            // 
            this.xrLabel_Dato6.LocationF = new System.Drawing.PointF(640F, 0F);
            this.xrLabel_Dato6.Name = "xrLabel_Dato6";
            this.xrLabel_Dato6.SizeF = new System.Drawing.SizeF(110F, 20F);
            this.xrLabel_Dato6.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.xrLabel_Dato6.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CARGO_ESTADO.SALDO", "{0:C2}"));
            // 
            // xrLine_Columnas
            // 
            this.xrLine_Columnas.LocationF = new System.Drawing.PointF(0F, 21F);
            this.xrLine_Columnas.Name = "xrLine_Columnas";
            this.xrLine_Columnas.SizeF = new System.Drawing.SizeF(750F, 4F);
            // 
            // xrLabel_Total
            // 
            this.xrLabel_Total.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Total.LocationF = new System.Drawing.PointF(0F, 5F);
            this.xrLabel_Total.Name = "xrLabel_Total";
            this.xrLabel_Total.SizeF = new System.Drawing.SizeF(420F, 20F);
            this.xrLabel_Total.Text = "Total";
            // 
            // xrLabel_TotalDebito
            // 
            this.xrLabel_TotalDebito.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_TotalDebito.LocationF = new System.Drawing.PointF(420F, 5F);
            this.xrLabel_TotalDebito.Name = "xrLabel_TotalDebito";
            this.xrLabel_TotalDebito.SizeF = new System.Drawing.SizeF(110F, 20F);
            this.xrLabel_TotalDebito.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // xrLabel_TotalCredito
            // 
            this.xrLabel_TotalCredito.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_TotalCredito.LocationF = new System.Drawing.PointF(530F, 5F);
            this.xrLabel_TotalCredito.Name = "xrLabel_TotalCredito";
            this.xrLabel_TotalCredito.SizeF = new System.Drawing.SizeF(110F, 20F);
            this.xrLabel_TotalCredito.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // xrLabel_Saldo
            // 
            this.xrLabel_Saldo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Saldo.LocationF = new System.Drawing.PointF(0F, 30F);
            this.xrLabel_Saldo.Name = "xrLabel_Saldo";
            this.xrLabel_Saldo.SizeF = new System.Drawing.SizeF(750F, 20F);
            this.xrLabel_Saldo.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 50F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 50F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_Consultorio,
            this.xrLabel_Titulo,
            this.xrLabel_Periodo,
            this.xrLabel_Encabezado1,
            this.xrLabel_EncabezadoValor1,
            this.xrLabel_Encabezado2,
            this.xrLabel_EncabezadoValor2,
            this.xrLabel_Encabezado3,
            this.xrLabel_EncabezadoValor3});
            this.ReportHeader.HeightF = 149F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // GroupHeader
            // 
            this.GroupHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_Columna1,
            this.xrLabel_Columna2,
            this.xrLabel_Columna3,
            this.xrLabel_Columna4,
            this.xrLabel_Columna5,
            this.xrLabel_Columna6,
            this.xrLine_Columnas});
            this.GroupHeader.HeightF = 26F;
            this.GroupHeader.Name = "GroupHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_Dato1,
            this.xrLabel_Dato2,
            this.xrLabel_Dato3,
            this.xrLabel_Dato4,
            this.xrLabel_Dato5,
            this.xrLabel_Dato6});
            this.Detail.HeightF = 20F;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_Total,
            this.xrLabel_TotalDebito,
            this.xrLabel_TotalCredito,
            this.xrLabel_Saldo});
            this.ReportFooter.HeightF = 55F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PacienteEstadoDeCuenta
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.GroupHeader,
            this.Detail,
            this.ReportFooter});
            this.DataMember = "RP_CARGO_ESTADO";
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            this.PageHeight = 1100;
            this.PageWidth = 850;
            this.PaperKind = System.Drawing.Printing.PaperKind.Letter;

        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Consultorio;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Titulo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Periodo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Encabezado1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoValor1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Encabezado2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoValor2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Encabezado3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoValor3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Columna1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Dato1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Columna2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Dato2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Columna3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Dato3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Columna4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Dato4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Columna5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Dato5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Columna6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Dato6;
        private DevExpress.XtraReports.UI.XRLine xrLine_Columnas;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Total;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_TotalDebito;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_TotalCredito;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Saldo;
    }
}
