namespace CV.Interface.Reports
{
    partial class PacienteHistoriaClinica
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
            this.xrLabel_Consultorio = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Titulo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Periodo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Encabezado1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoValor1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Seccion1 = new DevExpress.XtraReports.UI.XRLabel();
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
            this.xrLabel_Campo8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Seccion11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo14 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor14 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo16 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor16 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo17 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor17 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Seccion18 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo19 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor19 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo20 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor20 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo21 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor21 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo22 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor22 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo23 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor23 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo24 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor24 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Seccion25 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo26 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor26 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo27 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor27 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo28 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor28 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo29 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor29 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo30 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor30 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Campo31 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Valor31 = new DevExpress.XtraReports.UI.XRLabel();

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
            this.xrLabel_Titulo.Text = "Historia Clínica";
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
            // xrLabel_Seccion1
            // 
            this.xrLabel_Seccion1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Seccion1.LocationF = new System.Drawing.PointF(0F, 6F);
            this.xrLabel_Seccion1.Name = "xrLabel_Seccion1";
            this.xrLabel_Seccion1.SizeF = new System.Drawing.SizeF(750F, 22F);
            this.xrLabel_Seccion1.Text = "Datos del Paciente";
            // 
            // xrLabel_Campo2
            // 
            this.xrLabel_Campo2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo2.LocationF = new System.Drawing.PointF(0F, 30F);
            this.xrLabel_Campo2.Name = "xrLabel_Campo2";
            this.xrLabel_Campo2.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo2.Text = "Expediente:";
            // 
            // xrLabel_Valor2
            // 
            this.xrLabel_Valor2.LocationF = new System.Drawing.PointF(160F, 30F);
            this.xrLabel_Valor2.Name = "xrLabel_Valor2";
            this.xrLabel_Valor2.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor2.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE.EXPEDIENTENO"));
            // 
            // xrLabel_Campo3
            // 
            this.xrLabel_Campo3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo3.LocationF = new System.Drawing.PointF(0F, 52F);
            this.xrLabel_Campo3.Name = "xrLabel_Campo3";
            this.xrLabel_Campo3.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo3.Text = "Nombre:";
            // 
            // xrLabel_Valor3
            // 
            this.xrLabel_Valor3.LocationF = new System.Drawing.PointF(160F, 52F);
            this.xrLabel_Valor3.Name = "xrLabel_Valor3";
            this.xrLabel_Valor3.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor3.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE.NOMBREAPELLIDOS"));
            // 
            // xrLabel_Campo4
            // 
            this.xrLabel_Campo4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo4.LocationF = new System.Drawing.PointF(0F, 74F);
            this.xrLabel_Campo4.Name = "xrLabel_Campo4";
            this.xrLabel_Campo4.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo4.Text = "Fecha de nacimiento:";
            // 
            // xrLabel_Valor4
            // 
            this.xrLabel_Valor4.LocationF = new System.Drawing.PointF(160F, 74F);
            this.xrLabel_Valor4.Name = "xrLabel_Valor4";
            this.xrLabel_Valor4.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor4.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE.FECHADENACIMIENTO", "{0:d}"));
            // 
            // xrLabel_Campo5
            // 
            this.xrLabel_Campo5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo5.LocationF = new System.Drawing.PointF(0F, 96F);
            this.xrLabel_Campo5.Name = "xrLabel_Campo5";
            this.xrLabel_Campo5.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo5.Text = "Edad:";
            // 
            // xrLabel_Valor5
            // 
            this.xrLabel_Valor5.LocationF = new System.Drawing.PointF(160F, 96F);
            this.xrLabel_Valor5.Name = "xrLabel_Valor5";
            this.xrLabel_Valor5.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor5.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE.EDAD"));
            // 
            // xrLabel_Campo6
            // 
            this.xrLabel_Campo6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo6.LocationF = new System.Drawing.PointF(0F, 118F);
            this.xrLabel_Campo6.Name = "xrLabel_Campo6";
            this.xrLabel_Campo6.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo6.Text = "Sexo:";
            // 
            // xrLabel_Valor6
            // 
            this.xrLabel_Valor6.LocationF = new System.Drawing.PointF(160F, 118F);
            this.xrLabel_Valor6.Name = "xrLabel_Valor6";
            this.xrLabel_Valor6.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor6.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE.GENERO"));
            // 
            // xrLabel_Campo7
            // 
            this.xrLabel_Campo7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo7.LocationF = new System.Drawing.PointF(0F, 140F);
            this.xrLabel_Campo7.Name = "xrLabel_Campo7";
            this.xrLabel_Campo7.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo7.Text = "Estado civil:";
            // 
            // xrLabel_Valor7
            // 
            this.xrLabel_Valor7.LocationF = new System.Drawing.PointF(160F, 140F);
            this.xrLabel_Valor7.Name = "xrLabel_Valor7";
            this.xrLabel_Valor7.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor7.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE.ESTADOCIVIL"));
            // 
            // xrLabel_Campo8
            // 
            this.xrLabel_Campo8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo8.LocationF = new System.Drawing.PointF(0F, 162F);
            this.xrLabel_Campo8.Name = "xrLabel_Campo8";
            this.xrLabel_Campo8.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo8.Text = "Ocupación:";
            // 
            // xrLabel_Valor8
            // 
            this.xrLabel_Valor8.LocationF = new System.Drawing.PointF(160F, 162F);
            this.xrLabel_Valor8.Name = "xrLabel_Valor8";
            this.xrLabel_Valor8.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor8.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE.OCUPACION"));
            // 
            // xrLabel_Campo9
            // 
            this.xrLabel_Campo9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo9.LocationF = new System.Drawing.PointF(0F, 184F);
            this.xrLabel_Campo9.Name = "xrLabel_Campo9";
            this.xrLabel_Campo9.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo9.Text = "Dirección:";
            // 
            // xrLabel_Valor9
            // 
            this.xrLabel_Valor9.LocationF = new System.Drawing.PointF(160F, 184F);
            this.xrLabel_Valor9.Name = "xrLabel_Valor9";
            this.xrLabel_Valor9.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor9.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE.DIRECCION"));
            // 
            // xrLabel_Campo10
            // 
            this.xrLabel_Campo10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo10.LocationF = new System.Drawing.PointF(0F, 206F);
            this.xrLabel_Campo10.Name = "xrLabel_Campo10";
            this.xrLabel_Campo10.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo10.Text = "Teléfono:";
            // 
            // xrLabel_Valor10
            // 
            this.xrLabel_Valor10.LocationF = new System.Drawing.PointF(160F, 206F);
            this.xrLabel_Valor10.Name = "xrLabel_Valor10";
            this.xrLabel_Valor10.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor10.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE.TELEFONOCASA"));
            // 
            // xrLabel_Seccion11
            // 
            this.xrLabel_Seccion11.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Seccion11.LocationF = new System.Drawing.PointF(0F, 234F);
            this.xrLabel_Seccion11.Name = "xrLabel_Seccion11";
            this.xrLabel_Seccion11.SizeF = new System.Drawing.SizeF(750F, 22F);
            this.xrLabel_Seccion11.Text = "Antecedentes";
            // 
            // xrLabel_Campo12
            // 
            this.xrLabel_Campo12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo12.LocationF = new System.Drawing.PointF(0F, 258F);
            this.xrLabel_Campo12.Name = "xrLabel_Campo12";
            this.xrLabel_Campo12.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo12.Text = "Tipo de sangre:";
            // 
            // xrLabel_Valor12
            // 
            this.xrLabel_Valor12.LocationF = new System.Drawing.PointF(160F, 258F);
            this.xrLabel_Valor12.Name = "xrLabel_Valor12";
            this.xrLabel_Valor12.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor12.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE_HISTORIA_CLINICA.TIPODESANGRE"));
            // 
            // xrLabel_Campo13
            // 
            this.xrLabel_Campo13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo13.LocationF = new System.Drawing.PointF(0F, 280F);
            this.xrLabel_Campo13.Name = "xrLabel_Campo13";
            this.xrLabel_Campo13.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo13.Text = "Tabaquismo:";
            // 
            // xrLabel_Valor13
            // 
            this.xrLabel_Valor13.LocationF = new System.Drawing.PointF(160F, 280F);
            this.xrLabel_Valor13.Name = "xrLabel_Valor13";
            this.xrLabel_Valor13.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor13.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE_HISTORIA_CLINICA.TABAQUISMO"));
            // 
            // xrLabel_Campo14
            // 
            this.xrLabel_Campo14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo14.LocationF = new System.Drawing.PointF(0F, 302F);
            this.xrLabel_Campo14.Name = "xrLabel_Campo14";
            this.xrLabel_Campo14.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo14.Text = "Alcoholismo:";
            // 
            // xrLabel_Valor14
            // 
            this.xrLabel_Valor14.LocationF = new System.Drawing.PointF(160F, 302F);
            this.xrLabel_Valor14.Name = "xrLabel_Valor14";
            this.xrLabel_Valor14.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor14.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE_HISTORIA_CLINICA.ALCOHOLISMO"));
            // 
            // xrLabel_Campo15
            // 
            this.xrLabel_Campo15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo15.LocationF = new System.Drawing.PointF(0F, 324F);
            this.xrLabel_Campo15.Name = "xrLabel_Campo15";
            this.xrLabel_Campo15.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo15.Text = "Alergias:";
            // 
            // xrLabel_Valor15
            // 
            this.xrLabel_Valor15.LocationF = new System.Drawing.PointF(160F, 324F);
            this.xrLabel_Valor15.Name = "xrLabel_Valor15";
            this.xrLabel_Valor15.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor15.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE_HISTORIA_CLINICA.ALERGIAS"));
            // 
            // xrLabel_Campo16
            // 
            this.xrLabel_Campo16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo16.LocationF = new System.Drawing.PointF(0F, 346F);
            this.xrLabel_Campo16.Name = "xrLabel_Campo16";
            this.xrLabel_Campo16.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo16.Text = "Patológicos:";
            // 
            // xrLabel_Valor16
            // 
            this.xrLabel_Valor16.LocationF = new System.Drawing.PointF(160F, 346F);
            this.xrLabel_Valor16.Name = "xrLabel_Valor16";
            this.xrLabel_Valor16.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor16.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE_HISTORIA_CLINICA.PATOLOGICOS"));
            // 
            // xrLabel_Campo17
            // 
            this.xrLabel_Campo17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo17.LocationF = new System.Drawing.PointF(0F, 368F);
            this.xrLabel_Campo17.Name = "xrLabel_Campo17";
            this.xrLabel_Campo17.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo17.Text = "No patológicos:";
            // 
            // xrLabel_Valor17
            // 
            this.xrLabel_Valor17.LocationF = new System.Drawing.PointF(160F, 368F);
            this.xrLabel_Valor17.Name = "xrLabel_Valor17";
            this.xrLabel_Valor17.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor17.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE_HISTORIA_CLINICA.NOPATOLOGICOS"));
            // 
            // xrLabel_Seccion18
            // 
            this.xrLabel_Seccion18.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Seccion18.LocationF = new System.Drawing.PointF(0F, 396F);
            this.xrLabel_Seccion18.Name = "xrLabel_Seccion18";
            this.xrLabel_Seccion18.SizeF = new System.Drawing.SizeF(750F, 22F);
            this.xrLabel_Seccion18.Text = "Exploración";
            // 
            // xrLabel_Campo19
            // 
            this.xrLabel_Campo19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo19.LocationF = new System.Drawing.PointF(0F, 420F);
            this.xrLabel_Campo19.Name = "xrLabel_Campo19";
            this.xrLabel_Campo19.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo19.Text = "Cabeza:";
            // 
            // xrLabel_Valor19
            // 
            this.xrLabel_Valor19.LocationF = new System.Drawing.PointF(160F, 420F);
            this.xrLabel_Valor19.Name = "xrLabel_Valor19";
            this.xrLabel_Valor19.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor19.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE_HISTORIA_CLINICA.CABEZA"));
            // 
            // xrLabel_Campo20
            // 
            this.xrLabel_Campo20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo20.LocationF = new System.Drawing.PointF(0F, 442F);
            this.xrLabel_Campo20.Name = "xrLabel_Campo20";
            this.xrLabel_Campo20.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo20.Text = "Cuello:";
            // 
            // xrLabel_Valor20
            // 
            this.xrLabel_Valor20.LocationF = new System.Drawing.PointF(160F, 442F);
            this.xrLabel_Valor20.Name = "xrLabel_Valor20";
            this.xrLabel_Valor20.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor20.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE_HISTORIA_CLINICA.CUELLO"));
            // 
            // xrLabel_Campo21
            // 
            this.xrLabel_Campo21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo21.LocationF = new System.Drawing.PointF(0F, 464F);
            this.xrLabel_Campo21.Name = "xrLabel_Campo21";
            this.xrLabel_Campo21.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo21.Text = "Tórax:";
            // 
            // xrLabel_Valor21
            // 
            this.xrLabel_Valor21.LocationF = new System.Drawing.PointF(160F, 464F);
            this.xrLabel_Valor21.Name = "xrLabel_Valor21";
            this.xrLabel_Valor21.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor21.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE_HISTORIA_CLINICA.TORAX"));
            // 
            // xrLabel_Campo22
            // 
            this.xrLabel_Campo22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo22.LocationF = new System.Drawing.PointF(0F, 486F);
            this.xrLabel_Campo22.Name = "xrLabel_Campo22";
            this.xrLabel_Campo22.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo22.Text = "Abdomen:";
            // 
            // xrLabel_Valor22
            // 
            this.xrLabel_Valor22.LocationF = new System.Drawing.PointF(160F, 486F);
            this.xrLabel_Valor22.Name = "xrLabel_Valor22";
            this.xrLabel_Valor22.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor22.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE_HISTORIA_CLINICA.ABDOMEN"));
            // 
            // xrLabel_Campo23
            // 
            this.xrLabel_Campo23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo23.LocationF = new System.Drawing.PointF(0F, 508F);
            this.xrLabel_Campo23.Name = "xrLabel_Campo23";
            this.xrLabel_Campo23.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo23.Text = "Extremidades:";
            // 
            // xrLabel_Valor23
            // 
            this.xrLabel_Valor23.LocationF = new System.Drawing.PointF(160F, 508F);
            this.xrLabel_Valor23.Name = "xrLabel_Valor23";
            this.xrLabel_Valor23.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor23.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE_HISTORIA_CLINICA.EXTREMIDADES"));
            // 
            // xrLabel_Campo24
            // 
            this.xrLabel_Campo24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo24.LocationF = new System.Drawing.PointF(0F, 530F);
            this.xrLabel_Campo24.Name = "xrLabel_Campo24";
            this.xrLabel_Campo24.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo24.Text = "Notas:";
            // 
            // xrLabel_Valor24
            // 
            this.xrLabel_Valor24.LocationF = new System.Drawing.PointF(160F, 530F);
            this.xrLabel_Valor24.Name = "xrLabel_Valor24";
            this.xrLabel_Valor24.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor24.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_PACIENTE_HISTORIA_CLINICA.NOTAS"));
            // 
            // xrLabel_Seccion25
            // 
            this.xrLabel_Seccion25.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Seccion25.LocationF = new System.Drawing.PointF(0F, 558F);
            this.xrLabel_Seccion25.Name = "xrLabel_Seccion25";
            this.xrLabel_Seccion25.SizeF = new System.Drawing.SizeF(750F, 22F);
            this.xrLabel_Seccion25.Text = "Primera Consulta";
            // 
            // xrLabel_Campo26
            // 
            this.xrLabel_Campo26.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo26.LocationF = new System.Drawing.PointF(0F, 582F);
            this.xrLabel_Campo26.Name = "xrLabel_Campo26";
            this.xrLabel_Campo26.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo26.Text = "Fecha:";
            // 
            // xrLabel_Valor26
            // 
            this.xrLabel_Valor26.LocationF = new System.Drawing.PointF(160F, 582F);
            this.xrLabel_Valor26.Name = "xrLabel_Valor26";
            this.xrLabel_Valor26.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor26.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.FECHADECONSULTA", "{0:d}"));
            // 
            // xrLabel_Campo27
            // 
            this.xrLabel_Campo27.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo27.LocationF = new System.Drawing.PointF(0F, 604F);
            this.xrLabel_Campo27.Name = "xrLabel_Campo27";
            this.xrLabel_Campo27.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo27.Text = "Motivo de consulta:";
            // 
            // xrLabel_Valor27
            // 
            this.xrLabel_Valor27.LocationF = new System.Drawing.PointF(160F, 604F);
            this.xrLabel_Valor27.Name = "xrLabel_Valor27";
            this.xrLabel_Valor27.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor27.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.MOTIVOCONSULTA"));
            // 
            // xrLabel_Campo28
            // 
            this.xrLabel_Campo28.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo28.LocationF = new System.Drawing.PointF(0F, 626F);
            this.xrLabel_Campo28.Name = "xrLabel_Campo28";
            this.xrLabel_Campo28.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo28.Text = "Síntomas:";
            // 
            // xrLabel_Valor28
            // 
            this.xrLabel_Valor28.LocationF = new System.Drawing.PointF(160F, 626F);
            this.xrLabel_Valor28.Name = "xrLabel_Valor28";
            this.xrLabel_Valor28.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor28.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.SINTOMAS"));
            // 
            // xrLabel_Campo29
            // 
            this.xrLabel_Campo29.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo29.LocationF = new System.Drawing.PointF(0F, 648F);
            this.xrLabel_Campo29.Name = "xrLabel_Campo29";
            this.xrLabel_Campo29.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo29.Text = "Exploración física:";
            // 
            // xrLabel_Valor29
            // 
            this.xrLabel_Valor29.LocationF = new System.Drawing.PointF(160F, 648F);
            this.xrLabel_Valor29.Name = "xrLabel_Valor29";
            this.xrLabel_Valor29.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor29.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.EXPLORACIONFISICA"));
            // 
            // xrLabel_Campo30
            // 
            this.xrLabel_Campo30.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo30.LocationF = new System.Drawing.PointF(0F, 670F);
            this.xrLabel_Campo30.Name = "xrLabel_Campo30";
            this.xrLabel_Campo30.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo30.Text = "Diagnóstico:";
            // 
            // xrLabel_Valor30
            // 
            this.xrLabel_Valor30.LocationF = new System.Drawing.PointF(160F, 670F);
            this.xrLabel_Valor30.Name = "xrLabel_Valor30";
            this.xrLabel_Valor30.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor30.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.DIAGNOSTICO"));
            // 
            // xrLabel_Campo31
            // 
            this.xrLabel_Campo31.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_Campo31.LocationF = new System.Drawing.PointF(0F, 692F);
            this.xrLabel_Campo31.Name = "xrLabel_Campo31";
            this.xrLabel_Campo31.SizeF = new System.Drawing.SizeF(160F, 20F);
            this.xrLabel_Campo31.Text = "Tratamiento:";
            // 
            // xrLabel_Valor31
            // 
            this.xrLabel_Valor31.LocationF = new System.Drawing.PointF(160F, 692F);
            this.xrLabel_Valor31.Name = "xrLabel_Valor31";
            this.xrLabel_Valor31.SizeF = new System.Drawing.SizeF(590F, 20F);
            this.xrLabel_Valor31.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.TRATAMIENTO"));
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
            this.xrLabel_EncabezadoValor1});
            this.ReportHeader.HeightF = 105F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_Seccion1,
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
            this.xrLabel_Campo8,
            this.xrLabel_Valor8,
            this.xrLabel_Campo9,
            this.xrLabel_Valor9,
            this.xrLabel_Campo10,
            this.xrLabel_Valor10,
            this.xrLabel_Seccion11,
            this.xrLabel_Campo12,
            this.xrLabel_Valor12,
            this.xrLabel_Campo13,
            this.xrLabel_Valor13,
            this.xrLabel_Campo14,
            this.xrLabel_Valor14,
            this.xrLabel_Campo15,
            this.xrLabel_Valor15,
            this.xrLabel_Campo16,
            this.xrLabel_Valor16,
            this.xrLabel_Campo17,
            this.xrLabel_Valor17,
            this.xrLabel_Seccion18,
            this.xrLabel_Campo19,
            this.xrLabel_Valor19,
            this.xrLabel_Campo20,
            this.xrLabel_Valor20,
            this.xrLabel_Campo21,
            this.xrLabel_Valor21,
            this.xrLabel_Campo22,
            this.xrLabel_Valor22,
            this.xrLabel_Campo23,
            this.xrLabel_Valor23,
            this.xrLabel_Campo24,
            this.xrLabel_Valor24,
            this.xrLabel_Seccion25,
            this.xrLabel_Campo26,
            this.xrLabel_Valor26,
            this.xrLabel_Campo27,
            this.xrLabel_Valor27,
            this.xrLabel_Campo28,
            this.xrLabel_Valor28,
            this.xrLabel_Campo29,
            this.xrLabel_Valor29,
            this.xrLabel_Campo30,
            this.xrLabel_Valor30,
            this.xrLabel_Campo31,
            this.xrLabel_Valor31});
            this.Detail.HeightF = 714F;
            this.Detail.Name = "Detail";
            // 
            // PacienteHistoriaClinica
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.Detail});
            this.DataMember = "RP_PACIENTE";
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
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Consultorio;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Titulo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Periodo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Encabezado1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoValor1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Seccion1;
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
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo9;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor9;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Seccion11;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo12;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor12;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo13;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor13;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo14;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor14;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo15;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor15;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo16;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor16;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo17;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor17;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Seccion18;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo19;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor19;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo20;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor20;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo21;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor21;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo22;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor22;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo23;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor23;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo24;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor24;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Seccion25;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo26;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor26;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo27;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor27;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo28;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor28;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo29;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor29;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo30;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor30;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Campo31;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Valor31;
    }
}
