namespace CV.Interface.Controls.Consultas
{
    partial class CtrlConsultaInterrogatorio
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
            this.labelControl_Fecha = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_FechaDeConsulta = new DevExpress.XtraEditors.DateEdit();
            this.labelControl_TipoDeConsulta = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_TipoDeConsulta = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl_Motivo = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_MotivoConsulta = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_Sintomas = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Sintomas = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_AparatosYSistemas = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_AparatosYSistemas = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_Motivo.SuspendLayout();
            this.groupControl_Sintomas.SuspendLayout();
            this.groupControl_AparatosYSistemas.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl_Fecha
            // 
            this.labelControl_Fecha.Location = new System.Drawing.Point(8, 11);
            this.labelControl_Fecha.Name = "labelControl_Fecha";
            this.labelControl_Fecha.Size = new System.Drawing.Size(100, 13);
            this.labelControl_Fecha.Text = "Fecha de Consulta";
            // 
            // dateEdit_FechaDeConsulta
            // 
            this.dateEdit_FechaDeConsulta.Location = new System.Drawing.Point(112, 8);
            this.dateEdit_FechaDeConsulta.Name = "dateEdit_FechaDeConsulta";
            this.dateEdit_FechaDeConsulta.Size = new System.Drawing.Size(140, 20);
            this.dateEdit_FechaDeConsulta.TabIndex = 0;
            this.dateEdit_FechaDeConsulta.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // labelControl_TipoDeConsulta
            // 
            this.labelControl_TipoDeConsulta.Location = new System.Drawing.Point(272, 11);
            this.labelControl_TipoDeConsulta.Name = "labelControl_TipoDeConsulta";
            this.labelControl_TipoDeConsulta.Size = new System.Drawing.Size(100, 13);
            this.labelControl_TipoDeConsulta.Text = "Tipo de Consulta";
            // 
            // comboBoxEdit_TipoDeConsulta
            // 
            this.comboBoxEdit_TipoDeConsulta.Location = new System.Drawing.Point(376, 8);
            this.comboBoxEdit_TipoDeConsulta.Name = "comboBoxEdit_TipoDeConsulta";
            this.comboBoxEdit_TipoDeConsulta.Size = new System.Drawing.Size(220, 20);
            this.comboBoxEdit_TipoDeConsulta.TabIndex = 1;
            this.comboBoxEdit_TipoDeConsulta.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // groupControl_Motivo
            // 
            this.groupControl_Motivo.Controls.Add(this.memoEdit_MotivoConsulta);
            this.groupControl_Motivo.Location = new System.Drawing.Point(8, 38);
            this.groupControl_Motivo.Name = "groupControl_Motivo";
            this.groupControl_Motivo.Size = new System.Drawing.Size(588, 110);
            this.groupControl_Motivo.TabIndex = 2;
            this.groupControl_Motivo.Text = "Motivo de la Consulta";
            // 
            // memoEdit_MotivoConsulta
            // 
            this.memoEdit_MotivoConsulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_MotivoConsulta.Name = "memoEdit_MotivoConsulta";
            this.memoEdit_MotivoConsulta.Properties.MaxLength = 2000;
            this.memoEdit_MotivoConsulta.TabIndex = 0;
            this.memoEdit_MotivoConsulta.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // groupControl_Sintomas
            // 
            this.groupControl_Sintomas.Controls.Add(this.memoEdit_Sintomas);
            this.groupControl_Sintomas.Location = new System.Drawing.Point(8, 154);
            this.groupControl_Sintomas.Name = "groupControl_Sintomas";
            this.groupControl_Sintomas.Size = new System.Drawing.Size(588, 130);
            this.groupControl_Sintomas.TabIndex = 3;
            this.groupControl_Sintomas.Text = "Síntomas";
            // 
            // memoEdit_Sintomas
            // 
            this.memoEdit_Sintomas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Sintomas.Name = "memoEdit_Sintomas";
            this.memoEdit_Sintomas.Properties.MaxLength = 2000;
            this.memoEdit_Sintomas.TabIndex = 0;
            this.memoEdit_Sintomas.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // groupControl_AparatosYSistemas
            // 
            this.groupControl_AparatosYSistemas.Controls.Add(this.memoEdit_AparatosYSistemas);
            this.groupControl_AparatosYSistemas.Location = new System.Drawing.Point(8, 290);
            this.groupControl_AparatosYSistemas.Name = "groupControl_AparatosYSistemas";
            this.groupControl_AparatosYSistemas.Size = new System.Drawing.Size(588, 130);
            this.groupControl_AparatosYSistemas.TabIndex = 4;
            this.groupControl_AparatosYSistemas.Text = "Interrogatorio por Aparatos y Sistemas";
            // 
            // memoEdit_AparatosYSistemas
            // 
            this.memoEdit_AparatosYSistemas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_AparatosYSistemas.Name = "memoEdit_AparatosYSistemas";
            this.memoEdit_AparatosYSistemas.Properties.MaxLength = 2000;
            this.memoEdit_AparatosYSistemas.TabIndex = 0;
            this.memoEdit_AparatosYSistemas.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // CtrlConsultaInterrogatorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupControl_AparatosYSistemas);
            this.Controls.Add(this.groupControl_Sintomas);
            this.Controls.Add(this.groupControl_Motivo);
            this.Controls.Add(this.comboBoxEdit_TipoDeConsulta);
            this.Controls.Add(this.labelControl_TipoDeConsulta);
            this.Controls.Add(this.dateEdit_FechaDeConsulta);
            this.Controls.Add(this.labelControl_Fecha);
            this.Name = "CtrlConsultaInterrogatorio";
            this.Size = new System.Drawing.Size(604, 428);
            this.groupControl_Motivo.ResumeLayout(false);
            this.groupControl_Sintomas.ResumeLayout(false);
            this.groupControl_AparatosYSistemas.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Fecha;
        private DevExpress.XtraEditors.DateEdit dateEdit_FechaDeConsulta;
        private DevExpress.XtraEditors.LabelControl labelControl_TipoDeConsulta;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TipoDeConsulta;
        private DevExpress.XtraEditors.GroupControl groupControl_Motivo;
        private DevExpress.XtraEditors.MemoEdit memoEdit_MotivoConsulta;
        private DevExpress.XtraEditors.GroupControl groupControl_Sintomas;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Sintomas;
        private DevExpress.XtraEditors.GroupControl groupControl_AparatosYSistemas;
        private DevExpress.XtraEditors.MemoEdit memoEdit_AparatosYSistemas;
    }
}
