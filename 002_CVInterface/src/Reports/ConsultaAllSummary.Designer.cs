namespace CV.Interface.Reports
{
    partial class ConsultaAllSummary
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
            this.xrLabel_Campo1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine_Separador = new DevExpress.XtraReports.UI.XRLine();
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
            this.xrLabel_Titulo.Text = "Historial de Consultas";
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
            this.xrLabel_Encabezado1.Text = "Paciente:";
            // 
            // xrLabel_EncabezadoValor1
            // 
            this.xrLabel_EncabezadoValor1.LocationF = new System.Drawing.PointF(120F, 78F);
            this.xrLabel_EncabezadoValor1.Name = "xrLabel_EncabezadoValor1";
            this.xrLabel_EncabezadoValor1.SizeF = new System.Drawing.SizeF(630F, 20F);
            this.xrLabel_EncabezadoValor1.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RP_PACIENTE.NOMBREAPELLIDOS]"));
            // 
            // xrLabel_Encabezado2
            // 
            this.xrLabel_Encabezado2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Encabezado2.LocationF = new System.Drawing.PointF(0F, 100F);
            this.xrLabel_Encabezado2.Name = "xrLabel_Encabezado2";
            this.xrLabel_Encabezado2.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.xrLabel_Encabezado2.Text = "Expediente:";
            // 
            // xrLabel_EncabezadoValor2
            // 
            this.xrLabel_EncabezadoValor2.LocationF = new System.Drawing.PointF(120F, 100F);
            this.xrLabel_EncabezadoValor2.Name = "xrLabel_EncabezadoValor2";
            this.xrLabel_EncabezadoValor2.SizeF = new System.Drawing.SizeF(630F, 20F);
            this.xrLabel_EncabezadoValor2.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RP_PACIENTE.EXPEDIENTENO]"));
            // 
            // xrLabel_Encabezado3
            // 
            this.xrLabel_Encabezado3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Encabezado3.LocationF = new System.Drawing.PointF(0F, 122F);
            this.xrLabel_Encabezado3.Name = "xrLabel_Encabezado3";
            this.xrLabel_Encabezado3.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.xrLabel_Encabezado3.Text = "Alergias:";
            // 
            // xrLabel_EncabezadoValor3
            // 
            this.xrLabel_EncabezadoValor3.LocationF = new System.Drawing.PointF(120F, 122F);
            this.xrLabel_EncabezadoValor3.Name = "xrLabel_EncabezadoValor3";
            this.xrLabel_EncabezadoValor3.SizeF = new System.Drawing.SizeF(630F, 20F);
            this.xrLabel_EncabezadoValor3.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RP_PACIENTE_HISTORIA_CLINICA.ALERGIAS]"));
            // 
            // xrLabel_Campo1
            // 
            this.xrLabel_Campo1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo1.LocationF = new System.Drawing.PointF(0F, 0F);
            this.xrLabel_Campo1.Name = "xrLabel_Campo1";
            this.xrLabel_Campo1.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo1.Text = "Fecha:";
            // 
            // xrLabel_Valor1
            // 
            this.xrLabel_Valor1.LocationF = new System.Drawing.PointF(160F, 0F);
            this.xrLabel_Valor1.Name = "xrLabel_Valor1";
            this.xrLabel_Valor1.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor1.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.FECHADECONSULTA", "{0:d}"));
            // 
            // xrLabel_Campo2
            // 
            this.xrLabel_Campo2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo2.LocationF = new System.Drawing.PointF(0F, 22F);
            this.xrLabel_Campo2.Name = "xrLabel_Campo2";
            this.xrLabel_Campo2.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo2.Text = "Motivo de consulta:";
            // 
            // xrLabel_Valor2
            // 
            this.xrLabel_Valor2.LocationF = new System.Drawing.PointF(160F, 22F);
            this.xrLabel_Valor2.Name = "xrLabel_Valor2";
            this.xrLabel_Valor2.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor2.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.MOTIVOCONSULTA"));
            // 
            // xrLabel_Campo3
            // 
            this.xrLabel_Campo3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo3.LocationF = new System.Drawing.PointF(0F, 44F);
            this.xrLabel_Campo3.Name = "xrLabel_Campo3";
            this.xrLabel_Campo3.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo3.Text = "Síntomas:";
            // 
            // xrLabel_Valor3
            // 
            this.xrLabel_Valor3.LocationF = new System.Drawing.PointF(160F, 44F);
            this.xrLabel_Valor3.Name = "xrLabel_Valor3";
            this.xrLabel_Valor3.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor3.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.SINTOMAS"));
            // 
            // xrLabel_Campo4
            // 
            this.xrLabel_Campo4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo4.LocationF = new System.Drawing.PointF(0F, 66F);
            this.xrLabel_Campo4.Name = "xrLabel_Campo4";
            this.xrLabel_Campo4.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo4.Text = "Exploración física:";
            // 
            // xrLabel_Valor4
            // 
            this.xrLabel_Valor4.LocationF = new System.Drawing.PointF(160F, 66F);
            this.xrLabel_Valor4.Name = "xrLabel_Valor4";
            this.xrLabel_Valor4.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor4.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.EXPLORACIONFISICA"));
            // 
            // xrLabel_Campo5
            // 
            this.xrLabel_Campo5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo5.LocationF = new System.Drawing.PointF(0F, 88F);
            this.xrLabel_Campo5.Name = "xrLabel_Campo5";
            this.xrLabel_Campo5.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo5.Text = "Diagnóstico:";
            // 
            // xrLabel_Valor5
            // 
            this.xrLabel_Valor5.LocationF = new System.Drawing.PointF(160F, 88F);
            this.xrLabel_Valor5.Name = "xrLabel_Valor5";
            this.xrLabel_Valor5.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor5.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.DIAGNOSTICO"));
            // 
            // xrLabel_Campo6
            // 
            this.xrLabel_Campo6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo6.LocationF = new System.Drawing.PointF(0F, 110F);
            this.xrLabel_Campo6.Name = "xrLabel_Campo6";
            this.xrLabel_Campo6.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo6.Text = "Tratamiento:";
            // 
            // xrLabel_Valor6
            // 
            this.xrLabel_Valor6.LocationF = new System.Drawing.PointF(160F, 110F);
            this.xrLabel_Valor6.Name = "xrLabel_Valor6";
            this.xrLabel_Valor6.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor6.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.TRATAMIENTO"));
            // 
            // xrLabel_Campo7
            // 
            this.xrLabel_Campo7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo7.LocationF = new System.Drawing.PointF(0F, 132F);
            this.xrLabel_Campo7.Name = "xrLabel_Campo7";
            this.xrLabel_Campo7.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo7.Text = "Notas:";
            // 
            // xrLabel_Valor7
            // 
            this.xrLabel_Valor7.LocationF = new System.Drawing.PointF(160F, 132F);
            this.xrLabel_Valor7.Name = "xrLabel_Valor7";
            this.xrLabel_Valor7.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor7.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.NOTAS"));
            // 
            // xrLine_Separador
            // 
            this.xrLine_Separador.LocationF = new System.Drawing.PointF(0F, 156F);
            this.xrLine_Separador.Name = "xrLine_Separador";
            this.xrLine_Separador.SizeF = new System.Drawing.SizeF(750F, 4F);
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
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_Campo1,
            this.xrLabel_Valor1,
            this.xrLabel_Campo2,
            this.xrLabel_Valor2,
            this.xrLabel_Campo3,
            this.xrLabel_Valor3,
            this.xrLabel_Campo4,
            this.xrLabel_Valor4,
            this.xrLabel_Campo5,
            this.xrLabel_Valor5,
            this.xrLabel_Campo6,
            this.xrLabel_Valor6,
            this.xrLabel_Campo7,
            this.xrLabel_Valor7,
            this.xrLine_Separador});
            this.Detail.HeightF = 164F;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_Cantidad});
            this.ReportFooter.HeightF = 55F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // ConsultaAllSummary
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.Detail,
            this.ReportFooter});
            this.DataMember = "RP_CONSULTA";
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            this.PageHeight = 1100;
            this.PageWidth = 850;
            this.PaperKind = System.Drawing.Printing.PaperKind.Letter;

        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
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
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor7;
        private DevExpress.XtraReports.UI.XRLine xrLine_Separador;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Cantidad;
    }
}
