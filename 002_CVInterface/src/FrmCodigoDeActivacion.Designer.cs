namespace CV.Interface
{
    partial class FrmCodigoDeActivacion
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl_Instrucciones = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Codigo = new DevExpress.XtraEditors.LabelControl();
            this.txt_CodigoComputadora = new DevExpress.XtraEditors.TextEdit();
            this.btn_Copiar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Clave = new DevExpress.XtraEditors.LabelControl();
            this.txt_ClaveDeLicencia = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Warning = new DevExpress.XtraEditors.MemoEdit();
            this.btn_Validar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cerrar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl_Instrucciones
            // 
            this.labelControl_Instrucciones.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Instrucciones.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Instrucciones.Name = "labelControl_Instrucciones";
            this.labelControl_Instrucciones.Size = new System.Drawing.Size(436, 44);
            this.labelControl_Instrucciones.TabIndex = 0;
            // 
            // labelControl_Codigo
            // 
            this.labelControl_Codigo.Location = new System.Drawing.Point(12, 69);
            this.labelControl_Codigo.Name = "labelControl_Codigo";
            this.labelControl_Codigo.TabIndex = 1;
            this.labelControl_Codigo.Text = "Código de su computadora:";
            // 
            // txt_CodigoComputadora
            // 
            this.txt_CodigoComputadora.Location = new System.Drawing.Point(160, 66);
            this.txt_CodigoComputadora.Name = "txt_CodigoComputadora";
            this.txt_CodigoComputadora.Properties.ReadOnly = true;
            this.txt_CodigoComputadora.Size = new System.Drawing.Size(202, 20);
            this.txt_CodigoComputadora.TabIndex = 2;
            // 
            // btn_Copiar
            // 
            this.btn_Copiar.Location = new System.Drawing.Point(368, 64);
            this.btn_Copiar.Name = "btn_Copiar";
            this.btn_Copiar.Size = new System.Drawing.Size(80, 24);
            this.btn_Copiar.TabIndex = 3;
            this.btn_Copiar.Text = "Copiar";
            this.btn_Copiar.Click += new System.EventHandler(this.BtnCopiarClick);
            // 
            // labelControl_Clave
            // 
            this.labelControl_Clave.Location = new System.Drawing.Point(12, 101);
            this.labelControl_Clave.Name = "labelControl_Clave";
            this.labelControl_Clave.TabIndex = 4;
            this.labelControl_Clave.Text = "Clave de licencia:";
            // 
            // txt_ClaveDeLicencia
            // 
            this.txt_ClaveDeLicencia.Location = new System.Drawing.Point(160, 98);
            this.txt_ClaveDeLicencia.Name = "txt_ClaveDeLicencia";
            this.txt_ClaveDeLicencia.Size = new System.Drawing.Size(288, 20);
            this.txt_ClaveDeLicencia.TabIndex = 5;
            // 
            // memoEdit_Warning
            // 
            this.memoEdit_Warning.Location = new System.Drawing.Point(12, 128);
            this.memoEdit_Warning.Name = "memoEdit_Warning";
            this.memoEdit_Warning.Properties.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.memoEdit_Warning.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.memoEdit_Warning.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit_Warning.Properties.Appearance.Options.UseForeColor = true;
            this.memoEdit_Warning.Properties.ReadOnly = true;
            this.memoEdit_Warning.Size = new System.Drawing.Size(436, 56);
            this.memoEdit_Warning.TabIndex = 6;
            this.memoEdit_Warning.Visible = false;
            // 
            // btn_Validar
            // 
            this.btn_Validar.Location = new System.Drawing.Point(282, 194);
            this.btn_Validar.Name = "btn_Validar";
            this.btn_Validar.Size = new System.Drawing.Size(80, 26);
            this.btn_Validar.TabIndex = 7;
            this.btn_Validar.Text = "Validar";
            this.btn_Validar.Click += new System.EventHandler(this.BtnValidarClick);
            // 
            // btn_Cerrar
            // 
            this.btn_Cerrar.Location = new System.Drawing.Point(368, 194);
            this.btn_Cerrar.Name = "btn_Cerrar";
            this.btn_Cerrar.Size = new System.Drawing.Size(80, 26);
            this.btn_Cerrar.TabIndex = 8;
            this.btn_Cerrar.Text = "Cerrar";
            this.btn_Cerrar.Click += new System.EventHandler(this.BtnCerrarClick);
            // 
            // FrmCodigoDeActivacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cerrar;
            this.ClientSize = new System.Drawing.Size(460, 232);
            this.Controls.Add(this.labelControl_Instrucciones);
            this.Controls.Add(this.labelControl_Codigo);
            this.Controls.Add(this.txt_CodigoComputadora);
            this.Controls.Add(this.btn_Copiar);
            this.Controls.Add(this.labelControl_Clave);
            this.Controls.Add(this.txt_ClaveDeLicencia);
            this.Controls.Add(this.memoEdit_Warning);
            this.Controls.Add(this.btn_Validar);
            this.Controls.Add(this.btn_Cerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCodigoDeActivacion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Código de Activación";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Instrucciones;
        private DevExpress.XtraEditors.LabelControl labelControl_Codigo;
        private DevExpress.XtraEditors.TextEdit txt_CodigoComputadora;
        private DevExpress.XtraEditors.SimpleButton btn_Copiar;
        private DevExpress.XtraEditors.LabelControl labelControl_Clave;
        private DevExpress.XtraEditors.TextEdit txt_ClaveDeLicencia;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Warning;
        private DevExpress.XtraEditors.SimpleButton btn_Validar;
        private DevExpress.XtraEditors.SimpleButton btn_Cerrar;
    }
}
