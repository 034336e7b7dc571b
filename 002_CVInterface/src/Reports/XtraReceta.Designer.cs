namespace CV.Interface.Reports
{
    partial class XtraReceta
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel_Consultorio = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ConsultorioDescripcion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Direccion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Telefonos = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Medico = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Especialidad = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Cedula = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Folio = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Fecha = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine_Encabezado = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel_Paciente = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Edad = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Medidas = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CaptionDiagnostico = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Diagnostico = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Rx = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Terapeutica = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine_Firma = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel_Firma = new DevExpress.XtraReports.UI.XRLabel();
            // 
            // xrLabel_Consultorio
            // 
            this.xrLabel_Consultorio.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Consultorio.LocationF = new System.Drawing.PointF(0F, 0F);
            this.xrLabel_Consultorio.Name = "xrLabel_Consultorio";
            this.xrLabel_Consultorio.SizeF = new System.Drawing.SizeF(750F, 25F);
            this.xrLabel_Consultorio.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.xrLabel_Consultorio.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "Consultorio.Empresa"));
            // 
            // xrLabel_ConsultorioDescripcion
            // 
            this.xrLabel_ConsultorioDescripcion.LocationF = new System.Drawing.PointF(0F, 25F);
            this.xrLabel_ConsultorioDescripcion.Name = "xrLabel_ConsultorioDescripcion";
            this.xrLabel_ConsultorioDescripcion.SizeF = new System.Drawing.SizeF(750F, 20F);
            this.xrLabel_ConsultorioDescripcion.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.xrLabel_ConsultorioDescripcion.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "Consultorio.EmpresaExtra"));
            // 
            // xrLabel_Direccion
            // 
            this.xrLabel_Direccion.LocationF = new System.Drawing.PointF(0F, 45F);
            this.xrLabel_Direccion.Name = "xrLabel_Direccion";
            this.xrLabel_Direccion.SizeF = new System.Drawing.SizeF(750F, 20F);
            this.xrLabel_Direccion.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.xrLabel_Direccion.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Consultorio.Direccion] + ' ' + [Consultorio.Colonia] + ' ' + [Consultorio.Ciudad] + ' ' + [Consultorio.Estado] + ' ' + [Consultorio.CodigoPostal]"));
            // 
            // xrLabel_Telefonos
            // 
            this.xrLabel_Telefonos.LocationF = new System.Drawing.PointF(0F, 65F);
            this.xrLabel_Telefonos.Name = "xrLabel_Telefonos";
            this.xrLabel_Telefonos.SizeF = new System.Drawing.SizeF(750F, 20F);
            this.xrLabel_Telefonos.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.xrLabel_Telefonos.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "'Tel. ' + [Consultorio.Telefono1] + ' ' + [Consultorio.Telefono2] + ' ' + [Consultorio.Telefono3]"));
            // 
            // xrLabel_Medico
            // 
            this.xrLabel_Medico.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Medico.LocationF = new System.Drawing.PointF(0F, 92F);
            this.xrLabel_Medico.Name = "xrLabel_Medico";
            this.xrLabel_Medico.SizeF = new System.Drawing.SizeF(500F, 22F);
            this.xrLabel_Medico.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "Medico.NombreCompleto"));
            // 
            // xrLabel_Especialidad
            // 
            this.xrLabel_Especialidad.LocationF = new System.Drawing.PointF(0F, 114F);
            this.xrLabel_Especialidad.Name = "xrLabel_Especialidad";
            this.xrLabel_Especialidad.SizeF = new System.Drawing.SizeF(500F, 20F);
            this.xrLabel_Especialidad.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "Medico.Especialidad"));
            // 
            // xrLabel_Cedula
            // 
            this.xrLabel_Cedula.LocationF = new System.Drawing.PointF(0F, 134F);
            this.xrLabel_Cedula.Name = "xrLabel_Cedula";
            this.xrLabel_Cedula.SizeF = new System.Drawing.SizeF(500F, 20F);
            this.xrLabel_Cedula.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "'Cédula Profesional: ' + [Medico.CedulaProfesional]"));
            // 
            // xrLabel_Folio
            // 
            this.xrLabel_Folio.LocationF = new System.Drawing.PointF(500F, 92F);
            this.xrLabel_Folio.Name = "xrLabel_Folio";
            this.xrLabel_Folio.SizeF = new System.Drawing.SizeF(250F, 20F);
            this.xrLabel_Folio.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.xrLabel_Folio.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "'Folio: ' + [Folio]"));
            // 
            // xrLabel_Fecha
            // 
            this.xrLabel_Fecha.LocationF = new System.Drawing.PointF(500F, 114F);
            this.xrLabel_Fecha.Name = "xrLabel_Fecha";
            this.xrLabel_Fecha.SizeF = new System.Drawing.SizeF(250F, 20F);
            this.xrLabel_Fecha.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.xrLabel_Fecha.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "'Fecha: ' + [Fecha]"));
            // 
            // xrLine_Encabezado
            // 
            this.xrLine_Encabezado.LocationF = new System.Drawing.PointF(0F, 158F);
            this.xrLine_Encabezado.Name = "xrLine_Encabezado";
            this.xrLine_Encabezado.SizeF = new System.Drawing.SizeF(750F, 4F);
            // 
            // xrLabel_Paciente
            // 
            this.xrLabel_Paciente.LocationF = new System.Drawing.PointF(0F, 166F);
            this.xrLabel_Paciente.Name = "xrLabel_Paciente";
            this.xrLabel_Paciente.SizeF = new System.Drawing.SizeF(500F, 20F);
            this.xrLabel_Paciente.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "'Paciente: ' + [Paciente.NombreCompleto]"));
            // 
            // xrLabel_Edad
            // 
            this.xrLabel_Edad.LocationF = new System.Drawing.PointF(500F, 166F);
            this.xrLabel_Edad.Name = "xrLabel_Edad";
            this.xrLabel_Edad.SizeF = new System.Drawing.SizeF(250F, 20F);
            this.xrLabel_Edad.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.xrLabel_Edad.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "'Edad: ' + [Paciente.Edad]"));
            // 
            // xrLabel_Medidas
            // 
            this.xrLabel_Medidas.LocationF = new System.Drawing.PointF(0F, 188F);
            this.xrLabel_Medidas.Name = "xrLabel_Medidas";
            this.xrLabel_Medidas.SizeF = new System.Drawing.SizeF(750F, 20F);
            this.xrLabel_Medidas.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "'Peso: ' + [Consulta.Medidas.Peso] + '   Talla: ' + [Consulta.Medidas.Talla] + '   T/A: ' + [Consulta.Medidas.PresionArterial] + '   Temp.: ' + [Consulta.Medidas.Temperatura]"));
            // 
            // xrLabel_CaptionDiagnostico
            // 
            this.xrLabel_CaptionDiagnostico.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CaptionDiagnostico.LocationF = new System.Drawing.PointF(0F, 214F);
            this.xrLabel_CaptionDiagnostico.Name = "xrLabel_CaptionDiagnostico";
            this.xrLabel_CaptionDiagnostico.SizeF = new System.Drawing.SizeF(100F, 20F);
            this.xrLabel_CaptionDiagnostico.Text = "Diagnóstico:";
            // 
            // xrLabel_Diagnostico
            // 
            this.xrLabel_Diagnostico.LocationF = new System.Drawing.PointF(100F, 214F);
            this.xrLabel_Diagnostico.Multiline = true;
            this.xrLabel_Diagnostico.Name = "xrLabel_Diagnostico";
            this.xrLabel_Diagnostico.SizeF = new System.Drawing.SizeF(650F, 20F);
            this.xrLabel_Diagnostico.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "Consulta.Diagnostico"));
            // 
            // xrLabel_Rx
            // 
            this.xrLabel_Rx.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Rx.LocationF = new System.Drawing.PointF(0F, 244F);
            this.xrLabel_Rx.Name = "xrLabel_Rx";
            this.xrLabel_Rx.SizeF = new System.Drawing.SizeF(750F, 25F);
            this.xrLabel_Rx.Text = "Rx";
            // 
            // xrLabel_Terapeutica
            // 
            this.xrLabel_Terapeutica.Font = new System.Drawing.Font("Arial", 11F);
            this.xrLabel_Terapeutica.LocationF = new System.Drawing.PointF(0F, 272F);
            this.xrLabel_Terapeutica.Multiline = true;
            this.xrLabel_Terapeutica.Name = "xrLabel_Terapeutica";
            this.xrLabel_Terapeutica.SizeF = new System.Drawing.SizeF(750F, 320F);
            this.xrLabel_Terapeutica.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "Consulta.Terapeutica"));
            // 
            // xrLine_Firma
            // 
            this.xrLine_Firma.LocationF = new System.Drawing.PointF(250F, 640F);
            this.xrLine_Firma.Name = "xrLine_Firma";
            this.xrLine_Firma.SizeF = new System.Drawing.SizeF(250F, 4F);
            // 
            // xrLabel_Firma
            // 
            this.xrLabel_Firma.LocationF = new System.Drawing.PointF(0F, 646F);
            this.xrLabel_Firma.Name = "xrLabel_Firma";
            this.xrLabel_Firma.SizeF = new System.Drawing.SizeF(750F, 20F);
            this.xrLabel_Firma.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.xrLabel_Firma.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "Medico.NombreCompleto"));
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
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_Consultorio,
            this.xrLabel_ConsultorioDescripcion,
            this.xrLabel_Direccion,
            this.xrLabel_Telefonos,
            this.xrLabel_Medico,
            this.xrLabel_Especialidad,
            this.xrLabel_Cedula,
            this.xrLabel_Folio,
            this.xrLabel_Fecha,
            this.xrLine_Encabezado,
            this.xrLabel_Paciente,
            this.xrLabel_Edad,
            this.xrLabel_Medidas,
            this.xrLabel_CaptionDiagnostico,
            this.xrLabel_Diagnostico,
            this.xrLabel_Rx,
            this.xrLabel_Terapeutica,
            this.xrLine_Firma,
            this.xrLabel_Firma});
            this.Detail.HeightF = 670F;
            this.Detail.Name = "Detail";
            // 
            // XtraReceta
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.Detail});
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            this.PageHeight = 1100;
            this.PageWidth = 850;
            this.PaperKind = System.Drawing.Printing.PaperKind.Letter;

        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Consultorio;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ConsultorioDescripcion;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Direccion;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Telefonos;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Medico;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Especialidad;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Cedula;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Folio;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Fecha;
        private DevExpress.XtraReports.UI.XRLine xrLine_Encabezado;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Paciente;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Edad;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Medidas;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CaptionDiagnostico;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Diagnostico;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Rx;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Terapeutica;
        private DevExpress.XtraReports.UI.XRLine xrLine_Firma;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Firma;
    }
}
