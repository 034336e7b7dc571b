namespace CV.Interface.Reports
{
    partial class IngresosPorFormaDePago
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
            this.xrChart_Report = new DevExpress.XtraReports.UI.XRChart();
            this.xrLabel_Columna1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Dato1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Columna2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Dato2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine_Columnas = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel_Total = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_TotalAmount = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.xrChart_Report)).BeginInit();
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
            this.xrLabel_Titulo.Text = "";
            this.xrLabel_Titulo.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xrLabel_Periodo
            // 
            this.xrLabel_Periodo.LocationF = new System.Drawing.PointF(0F, 53F);
            this.xrLabel_Periodo.Name = "xrLabel_Periodo";
            this.xrLabel_Periodo.SizeF = new System.Drawing.SizeF(750F, 20F);
            this.xrLabel_Periodo.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xrChart_Report
            // 
            this.xrChart_Report.LocationF = new System.Drawing.PointF(0F, 83F);
            this.xrChart_Report.Name = "xrChart_Report";
            this.xrChart_Report.SizeF = new System.Drawing.SizeF(750F, 420F);
            // 
            // xrLabel_Columna1
            // 
            this.xrLabel_Columna1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Columna1.LocationF = new System.Drawing.PointF(0F, 0F);
            this.xrLabel_Columna1.Name = "xrLabel_Columna1";
            this.xrLabel_Columna1.SizeF = new System.Drawing.SizeF(550F, 20F);
            this.xrLabel_Columna1.Text = "Forma de Pago";
            // 
            // xrLabel_Dato1
            // 
            this.xrLabel_Dato1.LocationF = new System.Drawing.PointF(0F, 0F);
            this.xrLabel_Dato1.Name = "xrLabel_Dato1";
            this.xrLabel_Dato1.SizeF = new System.Drawing.SizeF(550F, 20F);
            this.xrLabel_Dato1.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "FormaDePago"));
            // 
            // xrLabel_Columna2
            // 
            this.xrLabel_Columna2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Columna2.LocationF = new System.Drawing.PointF(550F, 0F);
            this.xrLabel_Columna2.Name = "xrLabel_Columna2";
            this.xrLabel_Columna2.SizeF = new System.Drawing.SizeF(200F, 20F);
            this.xrLabel_Columna2.Text = "Importe";
            this.xrLabel_Columna2.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // xrLabel_Dato2
            // 
            this.xrLabel_Dato2.LocationF = new System.Drawing.PointF(550F, 0F);
            this.xrLabel_Dato2.Name = "xrLabel_Dato2";
            this.xrLabel_Dato2.SizeF = new System.Drawing.SizeF(200F, 20F);
            this.xrLabel_Dato2.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.xrLabel_Dato2.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "Amount", "{0:C2}"));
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
            this.xrLabel_Total.SizeF = new System.Drawing.SizeF(550F, 20F);
            this.xrLabel_Total.Text = "Total";
            // 
            // xrLabel_TotalAmount
            // 
            this.xrLabel_TotalAmount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_TotalAmount.LocationF = new System.Drawing.PointF(550F, 5F);
            this.xrLabel_TotalAmount.Name = "xrLabel_TotalAmount";
            this.xrLabel_TotalAmount.SizeF = new System.Drawing.SizeF(200F, 20F);
            this.xrLabel_TotalAmount.TextAlignment = System.Drawing.ContentAlignment.TopRight;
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
            this.xrChart_Report});
            this.ReportHeader.HeightF = 513F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // GroupHeader
            // 
            this.GroupHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_Columna1,
            this.xrLabel_Columna2,
            this.xrLine_Columnas});
            this.GroupHeader.HeightF = 26F;
            this.GroupHeader.Name = "GroupHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_Dato1,
            this.xrLabel_Dato2});
            this.Detail.HeightF = 20F;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_Total,
            this.xrLabel_TotalAmount});
            this.ReportFooter.HeightF = 55F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // IngresosPorFormaDePago
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.GroupHeader,
            this.Detail,
            this.ReportFooter});
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            this.PageHeight = 1100;
            this.PageWidth = 850;
            this.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            ((System.ComponentModel.ISupportInitialize)(this.xrChart_Report)).EndInit();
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
        public DevExpress.XtraReports.UI.XRChart xrChart_Report;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Columna1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Dato1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Columna2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Dato2;
        private DevExpress.XtraReports.UI.XRLine xrLine_Columnas;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Total;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_TotalAmount;
    }
}
