namespace CV.Interface.Controls.Medicos
{
    partial class CtrlPacienteAcceso
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            this.groupBox_Acceso = new System.Windows.Forms.GroupBox();
            this.labelControl_Instrucciones = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_SinAcceso = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_ConAcceso = new DevExpress.XtraEditors.LabelControl();
            this.listBoxControl_SinAcceso = new DevExpress.XtraEditors.ListBoxControl();
            this.listBoxControl_ConAcceso = new DevExpress.XtraEditors.ListBoxControl();
            this.btn_Agregar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Quitar = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox_Acceso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_SinAcceso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_ConAcceso)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Acceso
            // 
            this.groupBox_Acceso.Controls.Add(this.labelControl_Instrucciones);
            this.groupBox_Acceso.Controls.Add(this.labelControl_SinAcceso);
            this.groupBox_Acceso.Controls.Add(this.labelControl_ConAcceso);
            this.groupBox_Acceso.Controls.Add(this.listBoxControl_SinAcceso);
            this.groupBox_Acceso.Controls.Add(this.listBoxControl_ConAcceso);
            this.groupBox_Acceso.Controls.Add(this.btn_Agregar);
            this.groupBox_Acceso.Controls.Add(this.btn_Quitar);
            this.groupBox_Acceso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Acceso.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox_Acceso.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Acceso.Name = "groupBox_Acceso";
            this.groupBox_Acceso.Size = new System.Drawing.Size(534, 379);
            this.groupBox_Acceso.TabIndex = 0;
            this.groupBox_Acceso.TabStop = false;
            this.groupBox_Acceso.Text = "Acceso a mis Expedientes";
            // 
            // labelControl_Instrucciones
            // 
            this.labelControl_Instrucciones.Location = new System.Drawing.Point(15, 22);
            this.labelControl_Instrucciones.Name = "labelControl_Instrucciones";
            this.labelControl_Instrucciones.Size = new System.Drawing.Size(480, 26);
            this.labelControl_Instrucciones.TabIndex = 0;
            this.labelControl_Instrucciones.Text = "Seleccione los médicos que podrán consultar sus expedientes.";
            // 
            // labelControl_SinAcceso
            // 
            this.labelControl_SinAcceso.Location = new System.Drawing.Point(15, 55);
            this.labelControl_SinAcceso.Name = "labelControl_SinAcceso";
            this.labelControl_SinAcceso.Size = new System.Drawing.Size(100, 13);
            this.labelControl_SinAcceso.TabIndex = 1;
            this.labelControl_SinAcceso.Text = "Médicos sin acceso";
            // 
            // labelControl_ConAcceso
            // 
            this.labelControl_ConAcceso.Location = new System.Drawing.Point(300, 55);
            this.labelControl_ConAcceso.Name = "labelControl_ConAcceso";
            this.labelControl_ConAcceso.Size = new System.Drawing.Size(100, 13);
            this.labelControl_ConAcceso.TabIndex = 2;
            this.labelControl_ConAcceso.Text = "Médicos con acceso";
            // 
            // listBoxControl_SinAcceso
            // 
            this.listBoxControl_SinAcceso.Location = new System.Drawing.Point(15, 74);
            this.listBoxControl_SinAcceso.Name = "listBoxControl_SinAcceso";
            this.listBoxControl_SinAcceso.Size = new System.Drawing.Size(215, 290);
            this.listBoxControl_SinAcceso.TabIndex = 3;
            // 
            // listBoxControl_ConAcceso
            // 
            this.listBoxControl_ConAcceso.Location = new System.Drawing.Point(300, 74);
            this.listBoxControl_ConAcceso.Name = "listBoxControl_ConAcceso";
            this.listBoxControl_ConAcceso.Size = new System.Drawing.Size(215, 290);
            this.listBoxControl_ConAcceso.TabIndex = 6;
            // 
            // btn_Agregar
            // 
            this.btn_Agregar.Location = new System.Drawing.Point(240, 160);
            this.btn_Agregar.Name = "btn_Agregar";
            this.btn_Agregar.Size = new System.Drawing.Size(50, 30);
            this.btn_Agregar.TabIndex = 4;
            this.btn_Agregar.Text = ">";
            this.btn_Agregar.Click += new System.EventHandler(this.BtnAgregarClick);
            // 
            // btn_Quitar
            // 
            this.btn_Quitar.Location = new System.Drawing.Point(240, 200);
            this.btn_Quitar.Name = "btn_Quitar";
            this.btn_Quitar.Size = new System.Drawing.Size(50, 30);
            this.btn_Quitar.TabIndex = 5;
            this.btn_Quitar.Text = "<";
            this.btn_Quitar.Click += new System.EventHandler(this.BtnQuitarClick);
            // 
            // CtrlPacienteAcceso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Acceso);
            this.Name = "CtrlPacienteAcceso";
            this.Size = new System.Drawing.Size(534, 379);
            this.groupBox_Acceso.ResumeLayout(false);
            this.groupBox_Acceso.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_SinAcceso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_ConAcceso)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Acceso;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucciones;
        private DevExpress.XtraEditors.LabelControl labelControl_SinAcceso;
        private DevExpress.XtraEditors.LabelControl labelControl_ConAcceso;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_SinAcceso;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_ConAcceso;
        private DevExpress.XtraEditors.SimpleButton btn_Agregar;
        private DevExpress.XtraEditors.SimpleButton btn_Quitar;
    }
}
