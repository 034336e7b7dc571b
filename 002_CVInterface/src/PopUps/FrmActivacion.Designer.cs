namespace CV.Interface.PopUps
{
    partial class FrmActivacion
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
            this.labelControl_Mensaje = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Clave = new DevExpress.XtraEditors.LabelControl();
            this.txt_ClaveDeActivacion = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Warning = new DevExpress.XtraEditors.MemoEdit();
            this.btn_Activar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cerrar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl_Mensaje
            // 
            this.labelControl_Mensaje.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Mensaje.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Mensaje.Name = "labelControl_Mensaje";
            this.labelControl_Mensaje.Size = new System.Drawing.Size(436, 96);
            this.labelControl_Mensaje.TabIndex = 0;
            // 
            // labelControl_Clave
            // 
            this.labelControl_Clave.Location = new System.Drawing.Point(12, 119);
            this.labelControl_Clave.Name = "labelControl_Clave";
            this.labelControl_Clave.TabIndex = 1;
            this.labelControl_Clave.Text = "Clave de activación:";
            // 
            // txt_ClaveDeActivacion
            // 
            this.txt_ClaveDeActivacion.Location = new System.Drawing.Point(130, 116);
            this.txt_ClaveDeActivacion.Name = "txt_ClaveDeActivacion";
            this.txt_ClaveDeActivacion.Size = new System.Drawing.Size(318, 20);
            this.txt_ClaveDeActivacion.TabIndex = 2;
            // 
            // memoEdit_Warning
            // 
            this.memoEdit_Warning.Location = new System.Drawing.Point(12, 146);
            this.memoEdit_Warning.Name = "memoEdit_Warning";
            this.memoEdit_Warning.Properties.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.memoEdit_Warning.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.memoEdit_Warning.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit_Warning.Properties.Appearance.Options.UseForeColor = true;
            this.memoEdit_Warning.Properties.ReadOnly = true;
            this.memoEdit_Warning.Size = new System.Drawing.Size(436, 56);
            this.memoEdit_Warning.TabIndex = 3;
            this.memoEdit_Warning.Visible = false;
            // 
            // btn_Activar
            // 
            this.btn_Activar.Location = new System.Drawing.Point(282, 212);
            this.btn_Activar.Name = "btn_Activar";
            this.btn_Activar.Size = new System.Drawing.Size(80, 26);
            this.btn_Activar.TabIndex = 4;
            this.btn_Activar.Text = "Activar";
            this.btn_Activar.Click += new System.EventHandler(this.BtnActivarClick);
            // 
            // btn_Cerrar
            // 
            this.btn_Cerrar.Location = new System.Drawing.Point(368, 212);
            this.btn_Cerrar.Name = "btn_Cerrar";
            this.btn_Cerrar.Size = new System.Drawing.Size(80, 26);
            this.btn_Cerrar.TabIndex = 5;
            this.btn_Cerrar.Text = "Cerrar";
            this.btn_Cerrar.Click += new System.EventHandler(this.BtnCerrarClick);
            // 
            // FrmActivacion
            // 
            this.AcceptButton = this.btn_Activar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cerrar;
            this.ClientSize = new System.Drawing.Size(460, 250);
            this.Controls.Add(this.labelControl_Mensaje);
            this.Controls.Add(this.labelControl_Clave);
            this.Controls.Add(this.txt_ClaveDeActivacion);
            this.Controls.Add(this.memoEdit_Warning);
            this.Controls.Add(this.btn_Activar);
            this.Controls.Add(this.btn_Cerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmActivacion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Activar";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Mensaje;
        private DevExpress.XtraEditors.LabelControl labelControl_Clave;
        private DevExpress.XtraEditors.TextEdit txt_ClaveDeActivacion;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Warning;
        private DevExpress.XtraEditors.SimpleButton btn_Activar;
        private DevExpress.XtraEditors.SimpleButton btn_Cerrar;
    }
}
