namespace CV.Interface
{
    partial class FrmCameraControlTool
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Dispositivos = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pictureEdit_Preview = new DevExpress.XtraEditors.PictureEdit();
            this.label_Estado = new DevExpress.XtraEditors.LabelControl();
            this.btn_Capturar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Dispositivos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Preview.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Dispositivo:";
            // 
            // comboBoxEdit_Dispositivos
            // 
            this.comboBoxEdit_Dispositivos.Location = new System.Drawing.Point(78, 12);
            this.comboBoxEdit_Dispositivos.Name = "comboBoxEdit_Dispositivos";
            this.comboBoxEdit_Dispositivos.Size = new System.Drawing.Size(242, 20);
            this.comboBoxEdit_Dispositivos.TabIndex = 1;
            // 
            // pictureEdit_Preview
            // 
            this.pictureEdit_Preview.Location = new System.Drawing.Point(12, 40);
            this.pictureEdit_Preview.Name = "pictureEdit_Preview";
            this.pictureEdit_Preview.Properties.ReadOnly = true;
            this.pictureEdit_Preview.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit_Preview.Size = new System.Drawing.Size(308, 232);
            this.pictureEdit_Preview.TabIndex = 2;
            // 
            // label_Estado
            // 
            this.label_Estado.Location = new System.Drawing.Point(12, 280);
            this.label_Estado.Name = "label_Estado";
            this.label_Estado.Size = new System.Drawing.Size(308, 13);
            this.label_Estado.TabIndex = 3;
            // 
            // btn_Capturar
            // 
            this.btn_Capturar.Location = new System.Drawing.Point(114, 302);
            this.btn_Capturar.Name = "btn_Capturar";
            this.btn_Capturar.Size = new System.Drawing.Size(100, 30);
            this.btn_Capturar.TabIndex = 4;
            this.btn_Capturar.Text = "Capturar";
            this.btn_Capturar.Click += new System.EventHandler(this.BtnCapturarClick);
            // 
            // btn_Cancelar
            // 
            this.btn_Cancelar.Location = new System.Drawing.Point(220, 302);
            this.btn_Cancelar.Name = "btn_Cancelar";
            this.btn_Cancelar.Size = new System.Drawing.Size(100, 30);
            this.btn_Cancelar.TabIndex = 5;
            this.btn_Cancelar.Text = "Cerrar";
            this.btn_Cancelar.Click += new System.EventHandler(this.BtnCancelarClick);
            // 
            // FrmCameraControlTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancelar;
            this.ClientSize = new System.Drawing.Size(332, 344);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.comboBoxEdit_Dispositivos);
            this.Controls.Add(this.pictureEdit_Preview);
            this.Controls.Add(this.label_Estado);
            this.Controls.Add(this.btn_Capturar);
            this.Controls.Add(this.btn_Cancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCameraControlTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cámara";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Dispositivos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Preview.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Dispositivos;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_Preview;
        private DevExpress.XtraEditors.LabelControl label_Estado;
        private DevExpress.XtraEditors.SimpleButton btn_Capturar;
        private DevExpress.XtraEditors.SimpleButton btn_Cancelar;
    }
}
