namespace CV.Interface
{
    partial class FrmInsertPaciente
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtEdit_ExpedienteNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtEdit_Nombre = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtEdit_SegundoNombre = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtEdit_Apellido = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtEdit_SegundoApellido = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lue_Medico = new DevExpress.XtraEditors.LookUpEdit();
            this.btn_Aceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            this.vp_Nombre = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.vp_Apellido = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.vp_Medico = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.vp_ExpedienteNo = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_ExpedienteNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Nombre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_SegundoNombre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Apellido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_SegundoApellido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Medico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_Nombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_Apellido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_Medico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_ExpedienteNo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 18);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(110, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Expediente No.:";
            // 
            // txtEdit_ExpedienteNo
            // 
            this.txtEdit_ExpedienteNo.Location = new System.Drawing.Point(128, 15);
            this.txtEdit_ExpedienteNo.Name = "txtEdit_ExpedienteNo";
            this.txtEdit_ExpedienteNo.Properties.MaxLength = 18;
            this.txtEdit_ExpedienteNo.Size = new System.Drawing.Size(250, 20);
            this.txtEdit_ExpedienteNo.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 44);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(110, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Nombre:";
            // 
            // txtEdit_Nombre
            // 
            this.txtEdit_Nombre.Location = new System.Drawing.Point(128, 41);
            this.txtEdit_Nombre.Name = "txtEdit_Nombre";
            this.txtEdit_Nombre.Properties.MaxLength = 25;
            this.txtEdit_Nombre.Size = new System.Drawing.Size(250, 20);
            this.txtEdit_Nombre.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 70);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(110, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Segundo Nombre:";
            // 
            // txtEdit_SegundoNombre
            // 
            this.txtEdit_SegundoNombre.Location = new System.Drawing.Point(128, 67);
            this.txtEdit_SegundoNombre.Name = "txtEdit_SegundoNombre";
            this.txtEdit_SegundoNombre.Properties.MaxLength = 25;
            this.txtEdit_SegundoNombre.Size = new System.Drawing.Size(250, 20);
            this.txtEdit_SegundoNombre.TabIndex = 5;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 96);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(110, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Apellido Paterno:";
            // 
            // txtEdit_Apellido
            // 
            this.txtEdit_Apellido.Location = new System.Drawing.Point(128, 93);
            this.txtEdit_Apellido.Name = "txtEdit_Apellido";
            this.txtEdit_Apellido.Properties.MaxLength = 25;
            this.txtEdit_Apellido.Size = new System.Drawing.Size(250, 20);
            this.txtEdit_Apellido.TabIndex = 7;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 122);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(110, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Apellido Materno:";
            // 
            // txtEdit_SegundoApellido
            // 
            this.txtEdit_SegundoApellido.Location = new System.Drawing.Point(128, 119);
            this.txtEdit_SegundoApellido.Name = "txtEdit_SegundoApellido";
            this.txtEdit_SegundoApellido.Properties.MaxLength = 25;
            this.txtEdit_SegundoApellido.Size = new System.Drawing.Size(250, 20);
            this.txtEdit_SegundoApellido.TabIndex = 9;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 148);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(110, 13);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Médico:";
            // 
            // lue_Medico
            // 
            this.lue_Medico.Location = new System.Drawing.Point(128, 145);
            this.lue_Medico.Name = "lue_Medico";
            this.lue_Medico.Properties.Appearance.BackColor = System.Drawing.Color.LavenderBlush;
            this.lue_Medico.Properties.Appearance.Options.UseBackColor = true;
            this.lue_Medico.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Medico.Properties.NullText = "";
            this.lue_Medico.Size = new System.Drawing.Size(250, 20);
            this.lue_Medico.TabIndex = 11;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Campo requerido";
            conditionValidationRule1.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            this.vp_Medico.SetValidationRule(this.lue_Medico, conditionValidationRule1);
            this.lue_Medico.EditValueChanged += new System.EventHandler(this.LueMedicoEditValueChanged);
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "El nombre del paciente es requerido.";
            conditionValidationRule2.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            this.vp_Nombre.SetValidationRule(this.txtEdit_Nombre, conditionValidationRule2);
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "El Apellido del paciente es requerido.";
            conditionValidationRule3.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            this.vp_Apellido.SetValidationRule(this.txtEdit_Apellido, conditionValidationRule3);
            // 
            // btn_Aceptar
            // 
            this.btn_Aceptar.Location = new System.Drawing.Point(172, 181);
            this.btn_Aceptar.Name = "btn_Aceptar";
            this.btn_Aceptar.Size = new System.Drawing.Size(100, 30);
            this.btn_Aceptar.TabIndex = 12;
            this.btn_Aceptar.Text = "Aceptar";
            this.btn_Aceptar.Click += new System.EventHandler(this.BtnAceptarClick);
            // 
            // btn_Cancelar
            // 
            this.btn_Cancelar.Location = new System.Drawing.Point(278, 181);
            this.btn_Cancelar.Name = "btn_Cancelar";
            this.btn_Cancelar.Size = new System.Drawing.Size(100, 30);
            this.btn_Cancelar.TabIndex = 13;
            this.btn_Cancelar.Text = "Cancelar";
            this.btn_Cancelar.Click += new System.EventHandler(this.BtnCancelarClick);
            // 
            // FrmInsertPaciente
            // 
            this.AcceptButton = this.btn_Aceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancelar;
            this.ClientSize = new System.Drawing.Size(392, 225);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtEdit_ExpedienteNo);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtEdit_Nombre);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtEdit_SegundoNombre);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtEdit_Apellido);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtEdit_SegundoApellido);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.lue_Medico);
            this.Controls.Add(this.btn_Aceptar);
            this.Controls.Add(this.btn_Cancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInsertPaciente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nuevo Expediente";
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_ExpedienteNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Nombre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_SegundoNombre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Apellido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_SegundoApellido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Medico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_Nombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_Apellido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_Medico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_ExpedienteNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtEdit_ExpedienteNo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtEdit_Nombre;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtEdit_SegundoNombre;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtEdit_Apellido;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtEdit_SegundoApellido;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LookUpEdit lue_Medico;
        private DevExpress.XtraEditors.SimpleButton btn_Aceptar;
        private DevExpress.XtraEditors.SimpleButton btn_Cancelar;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider vp_Nombre;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider vp_Apellido;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider vp_Medico;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider vp_ExpedienteNo;
    }
}
