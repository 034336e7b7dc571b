namespace CV.Interface.Reports
{
    partial class ConsultaSummary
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
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel_Consultorio = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Titulo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_Fecha = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoPaciente = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoValorPaciente = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoExpediente = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoValorExpediente = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoEdad = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoValorEdad = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoAlergias = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoValorAlergias = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoMedico = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoValorMedico = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoCedula = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_EncabezadoValorCedula = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoFecha = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorFecha = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoMotivo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorMotivo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoSintomas = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorSintomas = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoPeso = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorPeso = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoImc = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorImc = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoPresion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorPresion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoTemperatura = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorTemperatura = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoPulso = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorPulso = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoFrecuenciaRespiratoria = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorFrecuenciaRespiratoria = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoFrecuenciaCardiaca = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorFrecuenciaCardiaca = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoOximetria = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorOximetria = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoExploracion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorExploracion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoDiagnostico = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorDiagnostico = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoTratamiento = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorTratamiento = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoTerapeutica = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorTerapeutica = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoEstudios = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorEstudios = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_CampoObservaciones = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ValorObservaciones = new DevExpress.XtraReports.UI.XRLabel();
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
            this.xrLabel_Titulo.Text = "Resumen de Consulta";
            this.xrLabel_Titulo.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xrLabel_Fecha
            // 
            this.xrLabel_Fecha.LocationF = new System.Drawing.PointF(0F, 53F);
            this.xrLabel_Fecha.Name = "xrLabel_Fecha";
            this.xrLabel_Fecha.SizeF = new System.Drawing.SizeF(750F, 20F);
            this.xrLabel_Fecha.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xrLabel_EncabezadoPaciente
            // 
            this.xrLabel_EncabezadoPaciente.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_EncabezadoPaciente.LocationF = new System.Drawing.PointF(0F, 78F);
            this.xrLabel_EncabezadoPaciente.Name = "xrLabel_EncabezadoPaciente";
            this.xrLabel_EncabezadoPaciente.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_EncabezadoPaciente.Text = "Paciente:";
            // 
            // xrLabel_EncabezadoValorPaciente
            // 
            this.xrLabel_EncabezadoValorPaciente.LocationF = new System.Drawing.PointF(150F, 78F);
            this.xrLabel_EncabezadoValorPaciente.Name = "xrLabel_EncabezadoValorPaciente";
            this.xrLabel_EncabezadoValorPaciente.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_EncabezadoValorPaciente.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RP_CONSULTA.NOMBREAPELLIDOS]"));
            // 
            // xrLabel_EncabezadoExpediente
            // 
            this.xrLabel_EncabezadoExpediente.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_EncabezadoExpediente.LocationF = new System.Drawing.PointF(0F, 100F);
            this.xrLabel_EncabezadoExpediente.Name = "xrLabel_EncabezadoExpediente";
            this.xrLabel_EncabezadoExpediente.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_EncabezadoExpediente.Text = "Expediente No.:";
            // 
            // xrLabel_EncabezadoValorExpediente
            // 
            this.xrLabel_EncabezadoValorExpediente.LocationF = new System.Drawing.PointF(150F, 100F);
            this.xrLabel_EncabezadoValorExpediente.Name = "xrLabel_EncabezadoValorExpediente";
            this.xrLabel_EncabezadoValorExpediente.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_EncabezadoValorExpediente.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RP_CONSULTA.EXPEDIENTENO]"));
            // 
            // xrLabel_EncabezadoEdad
            // 
            this.xrLabel_EncabezadoEdad.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_EncabezadoEdad.LocationF = new System.Drawing.PointF(0F, 122F);
            this.xrLabel_EncabezadoEdad.Name = "xrLabel_EncabezadoEdad";
            this.xrLabel_EncabezadoEdad.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_EncabezadoEdad.Text = "Edad / Género:";
            // 
            // xrLabel_EncabezadoValorEdad
            // 
            this.xrLabel_EncabezadoValorEdad.LocationF = new System.Drawing.PointF(150F, 122F);
            this.xrLabel_EncabezadoValorEdad.Name = "xrLabel_EncabezadoValorEdad";
            this.xrLabel_EncabezadoValorEdad.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_EncabezadoValorEdad.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RP_CONSULTA.EDAD] + ' / ' + [RP_CONSULTA.GENERO]"));
            // 
            // xrLabel_EncabezadoAlergias
            // 
            this.xrLabel_EncabezadoAlergias.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_EncabezadoAlergias.LocationF = new System.Drawing.PointF(0F, 144F);
            this.xrLabel_EncabezadoAlergias.Name = "xrLabel_EncabezadoAlergias";
            this.xrLabel_EncabezadoAlergias.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_EncabezadoAlergias.Text = "Alergias:";
            // 
            // xrLabel_EncabezadoValorAlergias
            // 
            this.xrLabel_EncabezadoValorAlergias.LocationF = new System.Drawing.PointF(150F, 144F);
            this.xrLabel_EncabezadoValorAlergias.Name = "xrLabel_EncabezadoValorAlergias";
            this.xrLabel_EncabezadoValorAlergias.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_EncabezadoValorAlergias.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RP_PACIENTE_HISTORIA_CLINICA.ALERGIAS]"));
            // 
            // xrLabel_EncabezadoMedico
            // 
            this.xrLabel_EncabezadoMedico.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_EncabezadoMedico.LocationF = new System.Drawing.PointF(0F, 166F);
            this.xrLabel_EncabezadoMedico.Name = "xrLabel_EncabezadoMedico";
            this.xrLabel_EncabezadoMedico.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_EncabezadoMedico.Text = "Médico:";
            // 
            // xrLabel_EncabezadoValorMedico
            // 
            this.xrLabel_EncabezadoValorMedico.LocationF = new System.Drawing.PointF(150F, 166F);
            this.xrLabel_EncabezadoValorMedico.Name = "xrLabel_EncabezadoValorMedico";
            this.xrLabel_EncabezadoValorMedico.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_EncabezadoValorMedico.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RP_MEDICO.NOMBRE] + ' ' + [RP_MEDICO.APELLIDO] + ' ' + [RP_MEDICO.SEGUNDOAPELLIDO]"));
            // 
            // xrLabel_EncabezadoCedula
            // 
            this.xrLabel_EncabezadoCedula.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_EncabezadoCedula.LocationF = new System.Drawing.PointF(0F, 188F);
            this.xrLabel_EncabezadoCedula.Name = "xrLabel_EncabezadoCedula";
            this.xrLabel_EncabezadoCedula.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_EncabezadoCedula.Text = "Cédula Profesional:";
            // 
            // xrLabel_EncabezadoValorCedula
            // 
            this.xrLabel_EncabezadoValorCedula.LocationF = new System.Drawing.PointF(150F, 188F);
            this.xrLabel_EncabezadoValorCedula.Name = "xrLabel_EncabezadoValorCedula";
            this.xrLabel_EncabezadoValorCedula.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_EncabezadoValorCedula.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RP_MEDICO.CEDULAPROFESIONAL]"));
            // 
            // xrLabel_CampoFecha
            // 
            this.xrLabel_CampoFecha.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoFecha.LocationF = new System.Drawing.PointF(0F, 0F);
            this.xrLabel_CampoFecha.Name = "xrLabel_CampoFecha";
            this.xrLabel_CampoFecha.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoFecha.Text = "Fecha de Consulta:";
            // 
            // xrLabel_ValorFecha
            // 
            this.xrLabel_ValorFecha.LocationF = new System.Drawing.PointF(150F, 0F);
            this.xrLabel_ValorFecha.Multiline = true;
            this.xrLabel_ValorFecha.Name = "xrLabel_ValorFecha";
            this.xrLabel_ValorFecha.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorFecha.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.FECHADECONSULTA", "{0:d}"));
            // 
            // xrLabel_CampoMotivo
            // 
            this.xrLabel_CampoMotivo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoMotivo.LocationF = new System.Drawing.PointF(0F, 22F);
            this.xrLabel_CampoMotivo.Name = "xrLabel_CampoMotivo";
            this.xrLabel_CampoMotivo.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoMotivo.Text = "Motivo de Consulta:";
            // 
            // xrLabel_ValorMotivo
            // 
            this.xrLabel_ValorMotivo.LocationF = new System.Drawing.PointF(150F, 22F);
            this.xrLabel_ValorMotivo.Multiline = true;
            this.xrLabel_ValorMotivo.Name = "xrLabel_ValorMotivo";
            this.xrLabel_ValorMotivo.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorMotivo.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.MOTIVOCONSULTA"));
            // 
            // xrLabel_CampoSintomas
            // 
            this.xrLabel_CampoSintomas.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoSintomas.LocationF = new System.Drawing.PointF(0F, 44F);
            this.xrLabel_CampoSintomas.Name = "xrLabel_CampoSintomas";
            this.xrLabel_CampoSintomas.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoSintomas.Text = "Síntomas:";
            // 
            // xrLabel_ValorSintomas
            // 
            this.xrLabel_ValorSintomas.LocationF = new System.Drawing.PointF(150F, 44F);
            this.xrLabel_ValorSintomas.Multiline = true;
            this.xrLabel_ValorSintomas.Name = "xrLabel_ValorSintomas";
            this.xrLabel_ValorSintomas.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorSintomas.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.SINTOMAS"));
            // 
            // xrLabel_CampoPeso
            // 
            this.xrLabel_CampoPeso.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoPeso.LocationF = new System.Drawing.PointF(0F, 66F);
            this.xrLabel_CampoPeso.Name = "xrLabel_CampoPeso";
            this.xrLabel_CampoPeso.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoPeso.Text = "Peso / Talla:";
            // 
            // xrLabel_ValorPeso
            // 
            this.xrLabel_ValorPeso.LocationF = new System.Drawing.PointF(150F, 66F);
            this.xrLabel_ValorPeso.Multiline = true;
            this.xrLabel_ValorPeso.Name = "xrLabel_ValorPeso";
            this.xrLabel_ValorPeso.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorPeso.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RP_CONSULTA.PESO] + ' kg / ' + [RP_CONSULTA.TALLA] + ' cm'"));
            // 
            // xrLabel_CampoImc
            // 
            this.xrLabel_CampoImc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoImc.LocationF = new System.Drawing.PointF(0F, 88F);
            this.xrLabel_CampoImc.Name = "xrLabel_CampoImc";
            this.xrLabel_CampoImc.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoImc.Text = "I.M.C.:";
            // 
            // xrLabel_ValorImc
            // 
            this.xrLabel_ValorImc.LocationF = new System.Drawing.PointF(150F, 88F);
            this.xrLabel_ValorImc.Multiline = true;
            this.xrLabel_ValorImc.Name = "xrLabel_ValorImc";
            this.xrLabel_ValorImc.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorImc.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.IMC"));
            // 
            // xrLabel_CampoPresion
            // 
            this.xrLabel_CampoPresion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoPresion.LocationF = new System.Drawing.PointF(0F, 110F);
            this.xrLabel_CampoPresion.Name = "xrLabel_CampoPresion";
            this.xrLabel_CampoPresion.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoPresion.Text = "Presión Arterial:";
            // 
            // xrLabel_ValorPresion
            // 
            this.xrLabel_ValorPresion.LocationF = new System.Drawing.PointF(150F, 110F);
            this.xrLabel_ValorPresion.Multiline = true;
            this.xrLabel_ValorPresion.Name = "xrLabel_ValorPresion";
            this.xrLabel_ValorPresion.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorPresion.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RP_CONSULTA.PRESIONSISTOLICA] + '/' + [RP_CONSULTA.PRESIONDIASTOLICA] + ' mmHg'"));
            // 
            // xrLabel_CampoTemperatura
            // 
            this.xrLabel_CampoTemperatura.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoTemperatura.LocationF = new System.Drawing.PointF(0F, 132F);
            this.xrLabel_CampoTemperatura.Name = "xrLabel_CampoTemperatura";
            this.xrLabel_CampoTemperatura.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoTemperatura.Text = "Temperatura:";
            // 
            // xrLabel_ValorTemperatura
            // 
            this.xrLabel_ValorTemperatura.LocationF = new System.Drawing.PointF(150F, 132F);
            this.xrLabel_ValorTemperatura.Multiline = true;
            this.xrLabel_ValorTemperatura.Name = "xrLabel_ValorTemperatura";
            this.xrLabel_ValorTemperatura.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorTemperatura.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.TEMPERATURA", "{0} °C"));
            // 
            // xrLabel_CampoPulso
            // 
            this.xrLabel_CampoPulso.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoPulso.LocationF = new System.Drawing.PointF(0F, 154F);
            this.xrLabel_CampoPulso.Name = "xrLabel_CampoPulso";
            this.xrLabel_CampoPulso.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoPulso.Text = "Pulso:";
            // 
            // xrLabel_ValorPulso
            // 
            this.xrLabel_ValorPulso.LocationF = new System.Drawing.PointF(150F, 154F);
            this.xrLabel_ValorPulso.Multiline = true;
            this.xrLabel_ValorPulso.Name = "xrLabel_ValorPulso";
            this.xrLabel_ValorPulso.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorPulso.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.PULSO", "{0} x minuto"));
            // 
            // xrLabel_CampoFrecuenciaRespiratoria
            // 
            this.xrLabel_CampoFrecuenciaRespiratoria.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoFrecuenciaRespiratoria.LocationF = new System.Drawing.PointF(0F, 176F);
            this.xrLabel_CampoFrecuenciaRespiratoria.Name = "xrLabel_CampoFrecuenciaRespiratoria";
            this.xrLabel_CampoFrecuenciaRespiratoria.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoFrecuenciaRespiratoria.Text = "Frec. Respiratoria:";
            // 
            // xrLabel_ValorFrecuenciaRespiratoria
            // 
            this.xrLabel_ValorFrecuenciaRespiratoria.LocationF = new System.Drawing.PointF(150F, 176F);
            this.xrLabel_ValorFrecuenciaRespiratoria.Multiline = true;
            this.xrLabel_ValorFrecuenciaRespiratoria.Name = "xrLabel_ValorFrecuenciaRespiratoria";
            this.xrLabel_ValorFrecuenciaRespiratoria.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorFrecuenciaRespiratoria.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.FRECUENCIARESPIRATORIA", "{0} x minuto"));
            // 
            // xrLabel_CampoFrecuenciaCardiaca
            // 
            this.xrLabel_CampoFrecuenciaCardiaca.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoFrecuenciaCardiaca.LocationF = new System.Drawing.PointF(0F, 198F);
            this.xrLabel_CampoFrecuenciaCardiaca.Name = "xrLabel_CampoFrecuenciaCardiaca";
            this.xrLabel_CampoFrecuenciaCardiaca.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoFrecuenciaCardiaca.Text = "Frec. Cardíaca:";
            // 
            // xrLabel_ValorFrecuenciaCardiaca
            // 
            this.xrLabel_ValorFrecuenciaCardiaca.LocationF = new System.Drawing.PointF(150F, 198F);
            this.xrLabel_ValorFrecuenciaCardiaca.Multiline = true;
            this.xrLabel_ValorFrecuenciaCardiaca.Name = "xrLabel_ValorFrecuenciaCardiaca";
            this.xrLabel_ValorFrecuenciaCardiaca.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorFrecuenciaCardiaca.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.FRECUENCIACARDIACA", "{0} x minuto"));
            // 
            // xrLabel_CampoOximetria
            // 
            this.xrLabel_CampoOximetria.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoOximetria.LocationF = new System.Drawing.PointF(0F, 220F);
            this.xrLabel_CampoOximetria.Name = "xrLabel_CampoOximetria";
            this.xrLabel_CampoOximetria.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoOximetria.Text = "Oximetría:";
            // 
            // xrLabel_ValorOximetria
            // 
            this.xrLabel_ValorOximetria.LocationF = new System.Drawing.PointF(150F, 220F);
            this.xrLabel_ValorOximetria.Multiline = true;
            this.xrLabel_ValorOximetria.Name = "xrLabel_ValorOximetria";
            this.xrLabel_ValorOximetria.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorOximetria.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.OXIMETRIA", "{0} %"));
            // 
            // xrLabel_CampoExploracion
            // 
            this.xrLabel_CampoExploracion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoExploracion.LocationF = new System.Drawing.PointF(0F, 242F);
            this.xrLabel_CampoExploracion.Name = "xrLabel_CampoExploracion";
            this.xrLabel_CampoExploracion.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoExploracion.Text = "Exploración Física:";
            // 
            // xrLabel_ValorExploracion
            // 
            this.xrLabel_ValorExploracion.LocationF = new System.Drawing.PointF(150F, 242F);
            this.xrLabel_ValorExploracion.Multiline = true;
            this.xrLabel_ValorExploracion.Name = "xrLabel_ValorExploracion";
            this.xrLabel_ValorExploracion.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorExploracion.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.EXPLORACIONFISICA"));
            // 
            // xrLabel_CampoDiagnostico
            // 
            this.xrLabel_CampoDiagnostico.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoDiagnostico.LocationF = new System.Drawing.PointF(0F, 264F);
            this.xrLabel_CampoDiagnostico.Name = "xrLabel_CampoDiagnostico";
            this.xrLabel_CampoDiagnostico.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoDiagnostico.Text = "Diagnóstico:";
            // 
            // xrLabel_ValorDiagnostico
            // 
            this.xrLabel_ValorDiagnostico.LocationF = new System.Drawing.PointF(150F, 264F);
            this.xrLabel_ValorDiagnostico.Multiline = true;
            this.xrLabel_ValorDiagnostico.Name = "xrLabel_ValorDiagnostico";
            this.xrLabel_ValorDiagnostico.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorDiagnostico.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.DIAGNOSTICO"));
            // 
            // xrLabel_CampoTratamiento
            // 
            this.xrLabel_CampoTratamiento.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoTratamiento.LocationF = new System.Drawing.PointF(0F, 286F);
            this.xrLabel_CampoTratamiento.Name = "xrLabel_CampoTratamiento";
            this.xrLabel_CampoTratamiento.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoTratamiento.Text = "Tratamiento:";
            // 
            // xrLabel_ValorTratamiento
            // 
            this.xrLabel_ValorTratamiento.LocationF = new System.Drawing.PointF(150F, 286F);
            this.xrLabel_ValorTratamiento.Multiline = true;
            this.xrLabel_ValorTratamiento.Name = "xrLabel_ValorTratamiento";
            this.xrLabel_ValorTratamiento.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorTratamiento.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.TRATAMIENTO"));
            // 
            // xrLabel_CampoTerapeutica
            // 
            this.xrLabel_CampoTerapeutica.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoTerapeutica.LocationF = new System.Drawing.PointF(0F, 308F);
            this.xrLabel_CampoTerapeutica.Name = "xrLabel_CampoTerapeutica";
            this.xrLabel_CampoTerapeutica.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoTerapeutica.Text = "Terapéutica:";
            // 
            // xrLabel_ValorTerapeutica
            // 
            this.xrLabel_ValorTerapeutica.LocationF = new System.Drawing.PointF(150F, 308F);
            this.xrLabel_ValorTerapeutica.Multiline = true;
            this.xrLabel_ValorTerapeutica.Name = "xrLabel_ValorTerapeutica";
            this.xrLabel_ValorTerapeutica.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorTerapeutica.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.TERAPEUTICA"));
            // 
            // xrLabel_CampoEstudios
            // 
            this.xrLabel_CampoEstudios.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoEstudios.LocationF = new System.Drawing.PointF(0F, 330F);
            this.xrLabel_CampoEstudios.Name = "xrLabel_CampoEstudios";
            this.xrLabel_CampoEstudios.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoEstudios.Text = "Estudios de Laboratorio:";
            // 
            // xrLabel_ValorEstudios
            // 
            this.xrLabel_ValorEstudios.LocationF = new System.Drawing.PointF(150F, 330F);
            this.xrLabel_ValorEstudios.Multiline = true;
            this.xrLabel_ValorEstudios.Name = "xrLabel_ValorEstudios";
            this.xrLabel_ValorEstudios.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorEstudios.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.ESTUDIOSDELABORATORIO"));
            // 
            // xrLabel_CampoObservaciones
            // 
            this.xrLabel_CampoObservaciones.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_CampoObservaciones.LocationF = new System.Drawing.PointF(0F, 352F);
            this.xrLabel_CampoObservaciones.Name = "xrLabel_CampoObservaciones";
            this.xrLabel_CampoObservaciones.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrLabel_CampoObservaciones.Text = "Observaciones:";
            // 
            // xrLabel_ValorObservaciones
            // 
            this.xrLabel_ValorObservaciones.LocationF = new System.Drawing.PointF(150F, 352F);
            this.xrLabel_ValorObservaciones.Multiline = true;
            this.xrLabel_ValorObservaciones.Name = "xrLabel_ValorObservaciones";
            this.xrLabel_ValorObservaciones.SizeF = new System.Drawing.SizeF(600F, 20F);
            this.xrLabel_ValorObservaciones.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding("Text", null, "RP_CONSULTA.OBSERVACIONES"));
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
            this.xrLabel_Fecha,
            this.xrLabel_EncabezadoPaciente,
            this.xrLabel_EncabezadoValorPaciente,
            this.xrLabel_EncabezadoExpediente,
            this.xrLabel_EncabezadoValorExpediente,
            this.xrLabel_EncabezadoEdad,
            this.xrLabel_EncabezadoValorEdad,
            this.xrLabel_EncabezadoAlergias,
            this.xrLabel_EncabezadoValorAlergias,
            this.xrLabel_EncabezadoMedico,
            this.xrLabel_EncabezadoValorMedico,
            this.xrLabel_EncabezadoCedula,
            this.xrLabel_EncabezadoValorCedula});
            this.ReportHeader.HeightF = 216F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_CampoFecha,
            this.xrLabel_ValorFecha,
            this.xrLabel_CampoMotivo,
            this.xrLabel_ValorMotivo,
            this.xrLabel_CampoSintomas,
            this.xrLabel_ValorSintomas,
            this.xrLabel_CampoPeso,
            this.xrLabel_ValorPeso,
            this.xrLabel_CampoImc,
            this.xrLabel_ValorImc,
            this.xrLabel_CampoPresion,
            this.xrLabel_ValorPresion,
            this.xrLabel_CampoTemperatura,
            this.xrLabel_ValorTemperatura,
            this.xrLabel_CampoPulso,
            this.xrLabel_ValorPulso,
            this.xrLabel_CampoFrecuenciaRespiratoria,
            this.xrLabel_ValorFrecuenciaRespiratoria,
            this.xrLabel_CampoFrecuenciaCardiaca,
            this.xrLabel_ValorFrecuenciaCardiaca,
            this.xrLabel_CampoOximetria,
            this.xrLabel_ValorOximetria,
            this.xrLabel_CampoExploracion,
            this.xrLabel_ValorExploracion,
            this.xrLabel_CampoDiagnostico,
            this.xrLabel_ValorDiagnostico,
            this.xrLabel_CampoTratamiento,
            this.xrLabel_ValorTratamiento,
            this.xrLabel_CampoTerapeutica,
            this.xrLabel_ValorTerapeutica,
            this.xrLabel_CampoEstudios,
            this.xrLabel_ValorEstudios,
            this.xrLabel_CampoObservaciones,
            this.xrLabel_ValorObservaciones});
            this.Detail.HeightF = 380F;
            this.Detail.Name = "Detail";
            // 
            // ConsultaSummary
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.Detail});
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
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Consultorio;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Titulo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_Fecha;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoPaciente;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoValorPaciente;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoExpediente;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoValorExpediente;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoEdad;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoValorEdad;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoAlergias;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoValorAlergias;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoMedico;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoValorMedico;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoCedula;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_EncabezadoValorCedula;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoFecha;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorFecha;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoMotivo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorMotivo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoSintomas;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorSintomas;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoPeso;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorPeso;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoImc;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorImc;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoPresion;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorPresion;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoTemperatura;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorTemperatura;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoPulso;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorPulso;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoFrecuenciaRespiratoria;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorFrecuenciaRespiratoria;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoFrecuenciaCardiaca;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorFrecuenciaCardiaca;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoOximetria;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorOximetria;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoExploracion;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorExploracion;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoDiagnostico;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorDiagnostico;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoTratamiento;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorTratamiento;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoTerapeutica;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorTerapeutica;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoEstudios;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorEstudios;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_CampoObservaciones;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ValorObservaciones;
    }
}
