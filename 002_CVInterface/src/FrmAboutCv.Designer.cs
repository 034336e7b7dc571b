namespace CV.Interface
{
    partial class FrmAboutCv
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
            this.pictureEdit_Logo = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl_Producto = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Version = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Licencia = new DevExpress.XtraEditors.LabelControl();
            this.linkLabel_Sitio = new System.Windows.Forms.LinkLabel();
            this.btn_Aceptar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // pictureEdit_Logo
            // 
            this.pictureEdit_Logo.Location = new System.Drawing.Point(12, 12);
            this.pictureEdit_Logo.Name = "pictureEdit_Logo";
            this.pictureEdit_Logo.Size = new System.Drawing.Size(96, 96);
            this.pictureEdit_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit_Logo.TabIndex = 0;
            // 
            // labelControl_Producto
            // 
            this.labelControl_Producto.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelControl_Producto.Appearance.Options.UseFont = true;
            this.labelControl_Producto.Location = new System.Drawing.Point(122, 16);
            this.labelControl_Producto.Name = "labelControl_Producto";
            this.labelControl_Producto.TabIndex = 1;
            // 
            // labelControl_Version
            // 
            this.labelControl_Version.Location = new System.Drawing.Point(122, 46);
            this.labelControl_Version.Name = "labelControl_Version";
            this.labelControl_Version.TabIndex = 2;
            // 
            // labelControl_Licencia
            // 
            this.labelControl_Licencia.Location = new System.Drawing.Point(122, 66);
            this.labelControl_Licencia.Name = "labelControl_Licencia";
            this.labelControl_Licencia.TabIndex = 3;
            // 
            // linkLabel_Sitio
            // 
            this.linkLabel_Sitio.AutoSize = true;
            this.linkLabel_Sitio.Location = new System.Drawing.Point(122, 88);
            this.linkLabel_Sitio.Name = "linkLabel_Sitio";
            this.linkLabel_Sitio.TabIndex = 4;
            this.linkLabel_Sitio.TabStop = true;
            this.linkLabel_Sitio.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelSitioLinkClicked);
            // 
            // btn_Aceptar
            // 
            this.btn_Aceptar.Location = new System.Drawing.Point(262, 122);
            this.btn_Aceptar.Name = "btn_Aceptar";
            this.btn_Aceptar.Size = new System.Drawing.Size(80, 26);
            this.btn_Aceptar.TabIndex = 5;
            this.btn_Aceptar.Text = "Aceptar";
            this.btn_Aceptar.Click += new System.EventHandler(this.BtnAceptarClick);
            // 
            // FrmAboutCv
            // 
            this.AcceptButton = this.btn_Aceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Aceptar;
            this.ClientSize = new System.Drawing.Size(354, 160);
            this.Controls.Add(this.pictureEdit_Logo);
            this.Controls.Add(this.labelControl_Producto);
            this.Controls.Add(this.labelControl_Version);
            this.Controls.Add(this.labelControl_Licencia);
            this.Controls.Add(this.linkLabel_Sitio);
            this.Controls.Add(this.btn_Aceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAboutCv";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Acerca de";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PictureEdit pictureEdit_Logo;
        private DevExpress.XtraEditors.LabelControl labelControl_Producto;
        private DevExpress.XtraEditors.LabelControl labelControl_Version;
        private DevExpress.XtraEditors.LabelControl labelControl_Licencia;
        private System.Windows.Forms.LinkLabel linkLabel_Sitio;
        private DevExpress.XtraEditors.SimpleButton btn_Aceptar;
    }
}
