namespace CV.Interface.Controls.Consultas
{
    partial class CtrlConsultaExploracion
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupControl_SignosVitales = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Peso = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Peso = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_Talla = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Talla = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_PresionSistolica = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_PresionSistolica = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_PresionDiastolica = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_PresionDiastolica = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_Pulso = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Pulso = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_Temperatura = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Temperatura = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_FrecuenciaRespiratoria = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_FrecuenciaRespiratoria = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_FrecuenciaCardiaca = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_FrecuenciaCardiaca = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_Oximetria = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Oximetria = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl_Imc = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Imc = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Imc = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_DiagnosticoImc = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_DiagnosticoImc = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Somatometria = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Somatometria = new DevExpress.XtraEditors.TextEdit();
            this.groupControl_ExploracionFisica = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_ExploracionFisica = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_SignosVitales.SuspendLayout();
            this.groupControl_Imc.SuspendLayout();
            this.groupControl_ExploracionFisica.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl_SignosVitales
            // 
            this.groupControl_SignosVitales.Controls.Add(this.spinEdit_Oximetria);
            this.groupControl_SignosVitales.Controls.Add(this.labelControl_Oximetria);
            this.groupControl_SignosVitales.Controls.Add(this.spinEdit_FrecuenciaCardiaca);
            this.groupControl_SignosVitales.Controls.Add(this.labelControl_FrecuenciaCardiaca);
            this.groupControl_SignosVitales.Controls.Add(this.spinEdit_FrecuenciaRespiratoria);
            this.groupControl_SignosVitales.Controls.Add(this.labelControl_FrecuenciaRespiratoria);
            this.groupControl_SignosVitales.Controls.Add(this.spinEdit_Temperatura);
            this.groupControl_SignosVitales.Controls.Add(this.labelControl_Temperatura);
            this.groupControl_SignosVitales.Controls.Add(this.spinEdit_Pulso);
            this.groupControl_SignosVitales.Controls.Add(this.labelControl_Pulso);
            this.groupControl_SignosVitales.Controls.Add(this.spinEdit_PresionDiastolica);
            this.groupControl_SignosVitales.Controls.Add(this.labelControl_PresionDiastolica);
            this.groupControl_SignosVitales.Controls.Add(this.spinEdit_PresionSistolica);
            this.groupControl_SignosVitales.Controls.Add(this.labelControl_PresionSistolica);
            this.groupControl_SignosVitales.Controls.Add(this.spinEdit_Talla);
            this.groupControl_SignosVitales.Controls.Add(this.labelControl_Talla);
            this.groupControl_SignosVitales.Controls.Add(this.spinEdit_Peso);
            this.groupControl_SignosVitales.Controls.Add(this.labelControl_Peso);
            this.groupControl_SignosVitales.Location = new System.Drawing.Point(8, 8);
            this.groupControl_SignosVitales.Name = "groupControl_SignosVitales";
            this.groupControl_SignosVitales.Size = new System.Drawing.Size(588, 150);
            this.groupControl_SignosVitales.TabIndex = 0;
            this.groupControl_SignosVitales.Text = "Signos Vitales";
            // 
            // labelControl_Peso
            // 
            this.labelControl_Peso.Location = new System.Drawing.Point(10, 29);
            this.labelControl_Peso.Name = "labelControl_Peso";
            this.labelControl_Peso.Size = new System.Drawing.Size(160, 13);
            this.labelControl_Peso.Text = "Peso (kg)";
            // 
            // spinEdit_Peso
            // 
            this.spinEdit_Peso.Location = new System.Drawing.Point(175, 26);
            this.spinEdit_Peso.Name = "spinEdit_Peso";
            this.spinEdit_Peso.DecimalPlaces = 2;
            this.spinEdit_Peso.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_Peso.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spinEdit_Peso.Properties.IsFloatValue = true;
            this.spinEdit_Peso.Size = new System.Drawing.Size(100, 20);
            this.spinEdit_Peso.TabIndex = 0;
            this.spinEdit_Peso.EditValueChanged += new System.EventHandler(this.PesoTallaEditValueChanged);
            // 
            // labelControl_Talla
            // 
            this.labelControl_Talla.Location = new System.Drawing.Point(300, 29);
            this.labelControl_Talla.Name = "labelControl_Talla";
            this.labelControl_Talla.Size = new System.Drawing.Size(160, 13);
            this.labelControl_Talla.Text = "Talla (cm)";
            // 
            // spinEdit_Talla
            // 
            this.spinEdit_Talla.Location = new System.Drawing.Point(465, 26);
            this.spinEdit_Talla.Name = "spinEdit_Talla";
            this.spinEdit_Talla.DecimalPlaces = 2;
            this.spinEdit_Talla.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_Talla.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spinEdit_Talla.Properties.IsFloatValue = true;
            this.spinEdit_Talla.Size = new System.Drawing.Size(100, 20);
            this.spinEdit_Talla.TabIndex = 1;
            this.spinEdit_Talla.EditValueChanged += new System.EventHandler(this.PesoTallaEditValueChanged);
            // 
            // labelControl_PresionSistolica
            // 
            this.labelControl_PresionSistolica.Location = new System.Drawing.Point(10, 53);
            this.labelControl_PresionSistolica.Name = "labelControl_PresionSistolica";
            this.labelControl_PresionSistolica.Size = new System.Drawing.Size(160, 13);
            this.labelControl_PresionSistolica.Text = "Presión Sistólica (mmHg)";
            // 
            // spinEdit_PresionSistolica
            // 
            this.spinEdit_PresionSistolica.Location = new System.Drawing.Point(175, 50);
            this.spinEdit_PresionSistolica.Name = "spinEdit_PresionSistolica";
            this.spinEdit_PresionSistolica.DecimalPlaces = 0;
            this.spinEdit_PresionSistolica.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_PresionSistolica.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spinEdit_PresionSistolica.Properties.IsFloatValue = false;
            this.spinEdit_PresionSistolica.Size = new System.Drawing.Size(100, 20);
            this.spinEdit_PresionSistolica.TabIndex = 2;
            this.spinEdit_PresionSistolica.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // labelControl_PresionDiastolica
            // 
            this.labelControl_PresionDiastolica.Location = new System.Drawing.Point(300, 53);
            this.labelControl_PresionDiastolica.Name = "labelControl_PresionDiastolica";
            this.labelControl_PresionDiastolica.Size = new System.Drawing.Size(160, 13);
            this.labelControl_PresionDiastolica.Text = "Presión Diastólica (mmHg)";
            // 
            // spinEdit_PresionDiastolica
            // 
            this.spinEdit_PresionDiastolica.Location = new System.Drawing.Point(465, 50);
            this.spinEdit_PresionDiastolica.Name = "spinEdit_PresionDiastolica";
            this.spinEdit_PresionDiastolica.DecimalPlaces = 0;
            this.spinEdit_PresionDiastolica.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_PresionDiastolica.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spinEdit_PresionDiastolica.Properties.IsFloatValue = false;
            this.spinEdit_PresionDiastolica.Size = new System.Drawing.Size(100, 20);
            this.spinEdit_PresionDiastolica.TabIndex = 3;
            this.spinEdit_PresionDiastolica.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // labelControl_Pulso
            // 
            this.labelControl_Pulso.Location = new System.Drawing.Point(10, 77);
            this.labelControl_Pulso.Name = "labelControl_Pulso";
            this.labelControl_Pulso.Size = new System.Drawing.Size(160, 13);
            this.labelControl_Pulso.Text = "Pulso (x minuto)";
            // 
            // spinEdit_Pulso
            // 
            this.spinEdit_Pulso.Location = new System.Drawing.Point(175, 74);
            this.spinEdit_Pulso.Name = "spinEdit_Pulso";
            this.spinEdit_Pulso.DecimalPlaces = 0;
            this.spinEdit_Pulso.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_Pulso.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spinEdit_Pulso.Properties.IsFloatValue = false;
            this.spinEdit_Pulso.Size = new System.Drawing.Size(100, 20);
            this.spinEdit_Pulso.TabIndex = 4;
            this.spinEdit_Pulso.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // labelControl_Temperatura
            // 
            this.labelControl_Temperatura.Location = new System.Drawing.Point(300, 77);
            this.labelControl_Temperatura.Name = "labelControl_Temperatura";
            this.labelControl_Temperatura.Size = new System.Drawing.Size(160, 13);
            this.labelControl_Temperatura.Text = "Temperatura (°C)";
            // 
            // spinEdit_Temperatura
            // 
            this.spinEdit_Temperatura.Location = new System.Drawing.Point(465, 74);
            this.spinEdit_Temperatura.Name = "spinEdit_Temperatura";
            this.spinEdit_Temperatura.DecimalPlaces = 1;
            this.spinEdit_Temperatura.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_Temperatura.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spinEdit_Temperatura.Properties.IsFloatValue = true;
            this.spinEdit_Temperatura.Size = new System.Drawing.Size(100, 20);
            this.spinEdit_Temperatura.TabIndex = 5;
            this.spinEdit_Temperatura.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // labelControl_FrecuenciaRespiratoria
            // 
            this.labelControl_FrecuenciaRespiratoria.Location = new System.Drawing.Point(10, 101);
            this.labelControl_FrecuenciaRespiratoria.Name = "labelControl_FrecuenciaRespiratoria";
            this.labelControl_FrecuenciaRespiratoria.Size = new System.Drawing.Size(160, 13);
            this.labelControl_FrecuenciaRespiratoria.Text = "Frec. Respiratoria (x minuto)";
            // 
            // spinEdit_FrecuenciaRespiratoria
            // 
            this.spinEdit_FrecuenciaRespiratoria.Location = new System.Drawing.Point(175, 98);
            this.spinEdit_FrecuenciaRespiratoria.Name = "spinEdit_FrecuenciaRespiratoria";
            this.spinEdit_FrecuenciaRespiratoria.DecimalPlaces = 0;
            this.spinEdit_FrecuenciaRespiratoria.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_FrecuenciaRespiratoria.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spinEdit_FrecuenciaRespiratoria.Properties.IsFloatValue = false;
            this.spinEdit_FrecuenciaRespiratoria.Size = new System.Drawing.Size(100, 20);
            this.spinEdit_FrecuenciaRespiratoria.TabIndex = 6;
            this.spinEdit_FrecuenciaRespiratoria.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // labelControl_FrecuenciaCardiaca
            // 
            this.labelControl_FrecuenciaCardiaca.Location = new System.Drawing.Point(300, 101);
            this.labelControl_FrecuenciaCardiaca.Name = "labelControl_FrecuenciaCardiaca";
            this.labelControl_FrecuenciaCardiaca.Size = new System.Drawing.Size(160, 13);
            this.labelControl_FrecuenciaCardiaca.Text = "Frec. Cardíaca (x minuto)";
            // 
            // spinEdit_FrecuenciaCardiaca
            // 
            this.spinEdit_FrecuenciaCardiaca.Location = new System.Drawing.Point(465, 98);
            this.spinEdit_FrecuenciaCardiaca.Name = "spinEdit_FrecuenciaCardiaca";
            this.spinEdit_FrecuenciaCardiaca.DecimalPlaces = 0;
            this.spinEdit_FrecuenciaCardiaca.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_FrecuenciaCardiaca.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spinEdit_FrecuenciaCardiaca.Properties.IsFloatValue = false;
            this.spinEdit_FrecuenciaCardiaca.Size = new System.Drawing.Size(100, 20);
            this.spinEdit_FrecuenciaCardiaca.TabIndex = 7;
            this.spinEdit_FrecuenciaCardiaca.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // labelControl_Oximetria
            // 
            this.labelControl_Oximetria.Location = new System.Drawing.Point(10, 125);
            this.labelControl_Oximetria.Name = "labelControl_Oximetria";
            this.labelControl_Oximetria.Size = new System.Drawing.Size(160, 13);
            this.labelControl_Oximetria.Text = "Oximetría (%)";
            // 
            // spinEdit_Oximetria
            // 
            this.spinEdit_Oximetria.Location = new System.Drawing.Point(175, 122);
            this.spinEdit_Oximetria.Name = "spinEdit_Oximetria";
            this.spinEdit_Oximetria.DecimalPlaces = 0;
            this.spinEdit_Oximetria.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_Oximetria.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spinEdit_Oximetria.Properties.IsFloatValue = false;
            this.spinEdit_Oximetria.Size = new System.Drawing.Size(100, 20);
            this.spinEdit_Oximetria.TabIndex = 8;
            this.spinEdit_Oximetria.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // groupControl_Imc
            // 
            this.groupControl_Imc.Controls.Add(this.textEdit_Somatometria);
            this.groupControl_Imc.Controls.Add(this.labelControl_Somatometria);
            this.groupControl_Imc.Controls.Add(this.textEdit_DiagnosticoImc);
            this.groupControl_Imc.Controls.Add(this.labelControl_DiagnosticoImc);
            this.groupControl_Imc.Controls.Add(this.textEdit_Imc);
            this.groupControl_Imc.Controls.Add(this.labelControl_Imc);
            this.groupControl_Imc.Location = new System.Drawing.Point(8, 164);
            this.groupControl_Imc.Name = "groupControl_Imc";
            this.groupControl_Imc.Size = new System.Drawing.Size(588, 80);
            this.groupControl_Imc.TabIndex = 1;
            this.groupControl_Imc.Text = "Índice de Masa Corporal y Somatometría";
            // 
            // labelControl_Imc
            // 
            this.labelControl_Imc.Location = new System.Drawing.Point(10, 29);
            this.labelControl_Imc.Name = "labelControl_Imc";
            this.labelControl_Imc.Size = new System.Drawing.Size(60, 13);
            this.labelControl_Imc.Text = "I.M.C.";
            // 
            // textEdit_Imc
            // 
            this.textEdit_Imc.Location = new System.Drawing.Point(75, 26);
            this.textEdit_Imc.Name = "textEdit_Imc";
            this.textEdit_Imc.Properties.ReadOnly = true;
            this.textEdit_Imc.Size = new System.Drawing.Size(80, 20);
            this.textEdit_Imc.TabIndex = 0;
            // 
            // labelControl_DiagnosticoImc
            // 
            this.labelControl_DiagnosticoImc.Location = new System.Drawing.Point(170, 29);
            this.labelControl_DiagnosticoImc.Name = "labelControl_DiagnosticoImc";
            this.labelControl_DiagnosticoImc.Size = new System.Drawing.Size(100, 13);
            this.labelControl_DiagnosticoImc.Text = "Diagnóstico I.M.C.";
            // 
            // textEdit_DiagnosticoImc
            // 
            this.textEdit_DiagnosticoImc.Location = new System.Drawing.Point(275, 26);
            this.textEdit_DiagnosticoImc.Name = "textEdit_DiagnosticoImc";
            this.textEdit_DiagnosticoImc.Properties.MaxLength = 100;
            this.textEdit_DiagnosticoImc.Size = new System.Drawing.Size(300, 20);
            this.textEdit_DiagnosticoImc.TabIndex = 1;
            this.textEdit_DiagnosticoImc.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // labelControl_Somatometria
            // 
            this.labelControl_Somatometria.Location = new System.Drawing.Point(10, 53);
            this.labelControl_Somatometria.Name = "labelControl_Somatometria";
            this.labelControl_Somatometria.Size = new System.Drawing.Size(60, 13);
            this.labelControl_Somatometria.Text = "Somatometría";
            // 
            // textEdit_Somatometria
            // 
            this.textEdit_Somatometria.Location = new System.Drawing.Point(75, 50);
            this.textEdit_Somatometria.Name = "textEdit_Somatometria";
            this.textEdit_Somatometria.Properties.MaxLength = 50;
            this.textEdit_Somatometria.Size = new System.Drawing.Size(500, 20);
            this.textEdit_Somatometria.TabIndex = 2;
            this.textEdit_Somatometria.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // groupControl_ExploracionFisica
            // 
            this.groupControl_ExploracionFisica.Controls.Add(this.memoEdit_ExploracionFisica);
            this.groupControl_ExploracionFisica.Location = new System.Drawing.Point(8, 250);
            this.groupControl_ExploracionFisica.Name = "groupControl_ExploracionFisica";
            this.groupControl_ExploracionFisica.Size = new System.Drawing.Size(588, 170);
            this.groupControl_ExploracionFisica.TabIndex = 2;
            this.groupControl_ExploracionFisica.Text = "Exploración Física";
            // 
            // memoEdit_ExploracionFisica
            // 
            this.memoEdit_ExploracionFisica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_ExploracionFisica.Name = "memoEdit_ExploracionFisica";
            this.memoEdit_ExploracionFisica.Properties.MaxLength = 2000;
            this.memoEdit_ExploracionFisica.TabIndex = 0;
            this.memoEdit_ExploracionFisica.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // CtrlConsultaExploracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupControl_ExploracionFisica);
            this.Controls.Add(this.groupControl_Imc);
            this.Controls.Add(this.groupControl_SignosVitales);
            this.Name = "CtrlConsultaExploracion";
            this.Size = new System.Drawing.Size(604, 428);
            this.groupControl_SignosVitales.ResumeLayout(false);
            this.groupControl_Imc.ResumeLayout(false);
            this.groupControl_ExploracionFisica.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl_SignosVitales;
        private DevExpress.XtraEditors.LabelControl labelControl_Peso;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Peso;
        private DevExpress.XtraEditors.LabelControl labelControl_Talla;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Talla;
        private DevExpress.XtraEditors.LabelControl labelControl_PresionSistolica;
        private DevExpress.XtraEditors.SpinEdit spinEdit_PresionSistolica;
        private DevExpress.XtraEditors.LabelControl labelControl_PresionDiastolica;
        private DevExpress.XtraEditors.SpinEdit spinEdit_PresionDiastolica;
        private DevExpress.XtraEditors.LabelControl labelControl_Pulso;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Pulso;
        private DevExpress.XtraEditors.LabelControl labelControl_Temperatura;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Temperatura;
        private DevExpress.XtraEditors.LabelControl labelControl_FrecuenciaRespiratoria;
        private DevExpress.XtraEditors.SpinEdit spinEdit_FrecuenciaRespiratoria;
        private DevExpress.XtraEditors.LabelControl labelControl_FrecuenciaCardiaca;
        private DevExpress.XtraEditors.SpinEdit spinEdit_FrecuenciaCardiaca;
        private DevExpress.XtraEditors.LabelControl labelControl_Oximetria;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Oximetria;
        private DevExpress.XtraEditors.GroupControl groupControl_Imc;
        private DevExpress.XtraEditors.LabelControl labelControl_Imc;
        private DevExpress.XtraEditors.TextEdit textEdit_Imc;
        private DevExpress.XtraEditors.LabelControl labelControl_DiagnosticoImc;
        private DevExpress.XtraEditors.TextEdit textEdit_DiagnosticoImc;
        private DevExpress.XtraEditors.LabelControl labelControl_Somatometria;
        private DevExpress.XtraEditors.TextEdit textEdit_Somatometria;
        private DevExpress.XtraEditors.GroupControl groupControl_ExploracionFisica;
        private DevExpress.XtraEditors.MemoEdit memoEdit_ExploracionFisica;
    }
}
