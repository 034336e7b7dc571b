namespace CV.Interface.Consultas
{
    partial class FrmEnfermedades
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControl_Cie = new DevExpress.XtraEditors.LabelControl();
            this.lue_Cie = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl_Severidad = new DevExpress.XtraEditors.LabelControl();
            this.lue_Severidad = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl_Estado = new DevExpress.XtraEditors.LabelControl();
            this.lue_Estado = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl_FechaDeDiagnostico = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_FechaDeDiagnostico = new DevExpress.XtraEditors.DateEdit();
            this.checkEdit_Activa = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Infecciosa = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl_Observaciones = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Observaciones = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_Notas = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Notas = new DevExpress.XtraEditors.MemoEdit();
            this.btn_Aceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Observaciones.SuspendLayout();
            this.groupControl_Notas.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl_Cie
            // 
            this.labelControl_Cie.Location = new System.Drawing.Point(12, 15);
            this.labelControl_Cie.Name = "labelControl_Cie";
            this.labelControl_Cie.Size = new System.Drawing.Size(100, 13);
            this.labelControl_Cie.Text = "Enfermedad (CIE)";
            // 
            // lue_Cie
            // 
            this.lue_Cie.Location = new System.Drawing.Point(130, 12);
            this.lue_Cie.Name = "lue_Cie";
            this.lue_Cie.Properties.NullText = "";
            this.lue_Cie.Size = new System.Drawing.Size(380, 20);
            this.lue_Cie.TabIndex = 0;
            // 
            // labelControl_Severidad
            // 
            this.labelControl_Severidad.Location = new System.Drawing.Point(12, 41);
            this.labelControl_Severidad.Name = "labelControl_Severidad";
            this.labelControl_Severidad.Size = new System.Drawing.Size(100, 13);
            this.labelControl_Severidad.Text = "Severidad";
            // 
            // lue_Severidad
            // 
            this.lue_Severidad.Location = new System.Drawing.Point(130, 38);
            this.lue_Severidad.Name = "lue_Severidad";
            this.lue_Severidad.Properties.NullText = "";
            this.lue_Severidad.Size = new System.Drawing.Size(140, 20);
            this.lue_Severidad.TabIndex = 1;
            // 
            // labelControl_Estado
            // 
            this.labelControl_Estado.Location = new System.Drawing.Point(285, 41);
            this.labelControl_Estado.Name = "labelControl_Estado";
            this.labelControl_Estado.Size = new System.Drawing.Size(40, 13);
            this.labelControl_Estado.Text = "Estado";
            // 
            // lue_Estado
            // 
            this.lue_Estado.Location = new System.Drawing.Point(330, 38);
            this.lue_Estado.Name = "lue_Estado";
            this.lue_Estado.Properties.NullText = "";
            this.lue_Estado.Size = new System.Drawing.Size(180, 20);
            this.lue_Estado.TabIndex = 2;
            // 
            // labelControl_FechaDeDiagnostico
            // 
            this.labelControl_FechaDeDiagnostico.Location = new System.Drawing.Point(12, 67);
            this.labelControl_FechaDeDiagnostico.Name = "labelControl_FechaDeDiagnostico";
            this.labelControl_FechaDeDiagnostico.Size = new System.Drawing.Size(110, 13);
            this.labelControl_FechaDeDiagnostico.Text = "Fecha de Diagnóstico";
            // 
            // dateEdit_FechaDeDiagnostico
            // 
            this.dateEdit_FechaDeDiagnostico.Location = new System.Drawing.Point(130, 64);
            this.dateEdit_FechaDeDiagnostico.Name = "dateEdit_FechaDeDiagnostico";
            this.dateEdit_FechaDeDiagnostico.Size = new System.Drawing.Size(140, 20);
            this.dateEdit_FechaDeDiagnostico.TabIndex = 3;
            // 
            // checkEdit_Activa
            // 
            this.checkEdit_Activa.Location = new System.Drawing.Point(285, 64);
            this.checkEdit_Activa.Name = "checkEdit_Activa";
            this.checkEdit_Activa.Size = new System.Drawing.Size(100, 20);
            this.checkEdit_Activa.TabIndex = 4;
            this.checkEdit_Activa.Text = "Activa";
            // 
            // checkEdit_Infecciosa
            // 
            this.checkEdit_Infecciosa.Location = new System.Drawing.Point(390, 64);
            this.checkEdit_Infecciosa.Name = "checkEdit_Infecciosa";
            this.checkEdit_Infecciosa.Size = new System.Drawing.Size(120, 20);
            this.checkEdit_Infecciosa.TabIndex = 5;
            this.checkEdit_Infecciosa.Text = "Infecciosa";
            // 
            // groupControl_Observaciones
            // 
            this.groupControl_Observaciones.Controls.Add(this.memoEdit_Observaciones);
            this.groupControl_Observaciones.Location = new System.Drawing.Point(12, 92);
            this.groupControl_Observaciones.Name = "groupControl_Observaciones";
            this.groupControl_Observaciones.Size = new System.Drawing.Size(498, 90);
            this.groupControl_Observaciones.TabIndex = 6;
            this.groupControl_Observaciones.Text = "Observaciones";
            // 
            // memoEdit_Observaciones
            // 
            this.memoEdit_Observaciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Observaciones.Name = "memoEdit_Observaciones";
            this.memoEdit_Observaciones.Properties.MaxLength = 2000;
            this.memoEdit_Observaciones.TabIndex = 0;
            // 
            // groupControl_Notas
            // 
            this.groupControl_Notas.Controls.Add(this.memoEdit_Notas);
            this.groupControl_Notas.Location = new System.Drawing.Point(12, 188);
            this.groupControl_Notas.Name = "groupControl_Notas";
            this.groupControl_Notas.Size = new System.Drawing.Size(498, 80);
            this.groupControl_Notas.TabIndex = 7;
            this.groupControl_Notas.Text = "Notas";
            // 
            // memoEdit_Notas
            // 
            this.memoEdit_Notas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Notas.Name = "memoEdit_Notas";
            this.memoEdit_Notas.Properties.MaxLength = 2000;
            this.memoEdit_Notas.TabIndex = 0;
            // 
            // btn_Aceptar
            // 
            this.btn_Aceptar.Location = new System.Drawing.Point(264, 278);
            this.btn_Aceptar.Name = "btn_Aceptar";
            this.btn_Aceptar.Size = new System.Drawing.Size(120, 30);
            this.btn_Aceptar.TabIndex = 8;
            this.btn_Aceptar.Text = "Aceptar";
            this.btn_Aceptar.Click += new System.EventHandler(this.BtnAceptarClick);
            // 
            // btn_Cancelar
            // 
            this.btn_Cancelar.Location = new System.Drawing.Point(390, 278);
            this.btn_Cancelar.Name = "btn_Cancelar";
            this.btn_Cancelar.Size = new System.Drawing.Size(120, 30);
            this.btn_Cancelar.TabIndex = 9;
            this.btn_Cancelar.Text = "Cancelar";
            this.btn_Cancelar.Click += new System.EventHandler(this.BtnCancelarClick);
            // 
            // FrmEnfermedades
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enfermedad";
            this.Controls.Add(this.btn_Cancelar);
            this.Controls.Add(this.btn_Aceptar);
            this.Controls.Add(this.groupControl_Notas);
            this.Controls.Add(this.groupControl_Observaciones);
            this.Controls.Add(this.checkEdit_Infecciosa);
            this.Controls.Add(this.checkEdit_Activa);
            this.Controls.Add(this.dateEdit_FechaDeDiagnostico);
            this.Controls.Add(this.labelControl_FechaDeDiagnostico);
            this.Controls.Add(this.lue_Estado);
            this.Controls.Add(this.labelControl_Estado);
            this.Controls.Add(this.lue_Severidad);
            this.Controls.Add(this.labelControl_Severidad);
            this.Controls.Add(this.lue_Cie);
            this.Controls.Add(this.labelControl_Cie);
            this.Name = "FrmEnfermedades";
            this.ClientSize = new System.Drawing.Size(522, 318);
            this.groupControl_Observaciones.ResumeLayout(false);
            this.groupControl_Notas.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Cie;
        private DevExpress.XtraEditors.LookUpEdit lue_Cie;
        private DevExpress.XtraEditors.LabelControl labelControl_Severidad;
        private DevExpress.XtraEditors.LookUpEdit lue_Severidad;
        private DevExpress.XtraEditors.LabelControl labelControl_Estado;
        private DevExpress.XtraEditors.LookUpEdit lue_Estado;
        private DevExpress.XtraEditors.LabelControl labelControl_FechaDeDiagnostico;
        private DevExpress.XtraEditors.DateEdit dateEdit_FechaDeDiagnostico;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Activa;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Infecciosa;
        private DevExpress.XtraEditors.GroupControl groupControl_Observaciones;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observaciones;
        private DevExpress.XtraEditors.GroupControl groupControl_Notas;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Notas;
        private DevExpress.XtraEditors.SimpleButton btn_Aceptar;
        private DevExpress.XtraEditors.SimpleButton btn_Cancelar;
    }
}
