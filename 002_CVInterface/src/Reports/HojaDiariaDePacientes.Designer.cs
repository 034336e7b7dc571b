namespace CV.Interface.Reports
{
    partial class HojaDiariaDePacientes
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
            this.xrLabel_Columna7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Dato7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine_Columnas = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel_Cantidad = new DevExpress.XtraReports.UI.XRLabel();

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
            this.xrLabel_Titulo.Text = "Hoja Diaria de Pacientes";
            this.xrLabel_Titulo.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xrLabel_Periodo
            // 
            this.xrLabel_Periodo.LocationF = new System.Drawing.PointF(0F, 53F);
            this.xrLabel_Periodo.Name = "xrLabel_Periodo";
            this.xrLabel_Periodo.SizeF = new System.Drawing.SizeF(750F, 20F);
            this.xrLabel_Periodo.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xrLabel_Columna1
            // 
            this.xrLabel_Columna1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Columna1.LocationF = new System.Drawing.PointF(0F, 0F);
            this.xrLabel_Columna1.Name = "xrLabel_Columna1";
            this.xrLabel_Columna1.SizeF = new System.Drawing.SizeF(110F, 20F);
            this.xrLabel_Columna1.Text = "Fecha";
            // 
            // xrLabel_Dato1
            // 
            this.xrLabel_Dato1.LocationF = new System.Drawing.PointF(0F, 0F);
            this.xrLabel_Dato1.Name = "xrLabel_Dato1";
            this.xrLabel_Dato1.SizeF = new System.Drawing.SizeF(110F, 20F);
            this.xrLabel_Dato1.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_HOJADIARIA.FECHADECONSULTA", "{0:d}"));
            // 
            // xrLabel_Columna2
            // 
            this.xrLabel_Columna2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Columna2.LocationF = new System.Drawing.PointF(110F, 0F);
            this.xrLabel_Columna2.Name = "xrLabel_Columna2";
            this.xrLabel_Columna2.SizeF = new System.Drawing.SizeF(170F, 20F);
            this.xrLabel_Columna2.Text = "Paciente";
            // 
            // xrLabel_Dato2
            // 
            this.xrLabel_Dato2.LocationF = new System.Drawing.PointF(110F, 0F);
            this.xrLabel_Dato2.Name = "xrLabel_Dato2";
            this.xrLabel_Dato2.SizeF = new System.Drawing.SizeF(170F, 20F);
            this.xrLabel_Dato2.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_HOJADIARIA.NOMBREAPELLIDOS"));
            // 
            // xrLabel_Columna3
            // 
            this.xrLabel_Columna3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Columna3.LocationF = new System.Drawing.PointF(280F, 0F);
            this.xrLabel_Columna3.Name = "xrLabel_Columna3";
            this.xrLabel_Columna3.SizeF = new System.Drawing.SizeF(40F, 20F);
            this.xrLabel_Columna3.Text = "Edad";
            // 
            // xrLabel_Dato3
            // 
            this.xrLabel_Dato3.LocationF = new System.Drawing.PointF(280F, 0F);
            this.xrLabel_Dato3.Name = "xrLabel_Dato3";
            this.xrLabel_Dato3.SizeF = new System.Drawing.SizeF(40F, 20F);
            this.xrLabel_Dato3.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_HOJADIARIA.EDAD"));
            // 
            // xrLabel_Columna4
            // 
            this.xrLabel_Columna4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Columna4.LocationF = new System.Drawing.PointF(320F, 0F);
            this.xrLabel_Columna4.Name = "xrLabel_Columna4";
            this.xrLabel_Columna4.SizeF = new System.Drawing.SizeF(40F, 20F);
            this.xrLabel_Columna4.Text = "Sexo";
            // 
            // xrLabel_Dato4
            // 
            this.xrLabel_Dato4.LocationF = new System.Drawing.PointF(320F, 0F);
            this.xrLabel_Dato4.Name = "xrLabel_Dato4";
            this.xrLabel_Dato4.SizeF = new System.Drawing.SizeF(40F, 20F);
            this.xrLabel_Dato4.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_HOJADIARIA.GENERO"));
            // 
            // xrLabel_Columna5
            // 
            this.xrLabel_Columna5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Columna5.LocationF = new System.Drawing.PointF(360F, 0F);
            this.xrLabel_Columna5.Name = "xrLabel_Columna5";
            this.xrLabel_Columna5.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_Columna5.Text = "Motivo";
            // 
            // xrLabel_Dato5
            // 
            this.xrLabel_Dato5.LocationF = new System.Drawing.PointF(360F, 0F);
            this.xrLabel_Dato5.Name = "xrLabel_Dato5";
            this.xrLabel_Dato5.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_Dato5.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_HOJADIARIA.MOTIVOCONSULTA"));
            // 
            // xrLabel_Columna6
            // 
            this.xrLabel_Columna6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Columna6.LocationF = new System.Drawing.PointF(510F, 0F);
            this.xrLabel_Columna6.Name = "xrLabel_Columna6";
            this.xrLabel_Columna6.SizeF = new System.Drawing.SizeF(140F, 20F);
            this.xrLabel_Columna6.Text = "Diagnóstico";
            // 
            // xrLabel_Dato6
            // 
            this.xrLabel_Dato6.LocationF = new System.Drawing.PointF(510F, 0F);
            this.xrLabel_Dato6.Name = "xrLabel_Dato6";
            this.xrLabel_Dato6.SizeF = new System.Drawing.SizeF(140F, 20F);
            this.xrLabel_Dato6.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_HOJADIARIA.DIAGNOSTICO"));
            // 
            // xrLabel_Columna7
            // 
            this.xrLabel_Columna7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Columna7.LocationF = new System.Drawing.PointF(650F, 0F);
            this.xrLabel_Columna7.Name = "xrLabel_Columna7";
            this.xrLabel_Columna7.SizeF = new System.Drawing.SizeF(100F, 20F);
            this.xrLabel_Columna7.Text = "Médico";
            // 
            // xrLabel_Dato7
            // 
            this.xrLabel_Dato7.LocationF = new System.Drawing.PointF(650F, 0F);
            this.xrLabel_Dato7.Name = "xrLabel_Dato7";
            this.xrLabel_Dato7.SizeF = new System.Drawing.SizeF(100F, 20F);
            this.xrLabel_Dato7.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_HOJADIARIA.MEDICO"));
            // 
            // xrLine_Columnas
            // 
            this.xrLine_Columnas.LocationF = new System.Drawing.PointF(0F, 21F);
            this.xrLine_Columnas.Name = "xrLine_Columnas";
            this.xrLine_Columnas.SizeF = new System.Drawing.SizeF(750F, 4F);
            // 
            // xrLabel_Cantidad
            // 
            this.xrLabel_Cantidad.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Cantidad.LocationF = new System.Drawing.PointF(0F, 5F);
            this.xrLabel_Cantidad.Name = "xrLabel_Cantidad";
            this.xrLabel_Cantidad.SizeF = new System.Drawing.SizeF(750F, 20F);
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
            this.xrLabel_Periodo});
            this.ReportHeader.HeightF = 83F;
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
            this.xrLabel_Columna7,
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
            this.xrLabel_Dato6,
            this.xrLabel_Dato7});
            this.Detail.HeightF = 20F;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_Cantidad});
            this.ReportFooter.HeightF = 55F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // HojaDiariaDePacientes
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.GroupHeader,
            this.Detail,
            this.ReportFooter});
            this.DataMember = "RP_HOJADIARIA";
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
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Columna7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Dato7;
        private DevExpress.XtraReports.UI.XRLine xrLine_Columnas;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Cantidad;
    }
}
