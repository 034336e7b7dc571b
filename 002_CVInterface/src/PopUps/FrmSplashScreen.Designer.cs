namespace CV.Interface.PopUps
{
    partial class FrmSplashScreen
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

        private void InitializeComponent()
        {
            this.lblStatusInfo = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.picSplashScreen = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.picSplashScreen.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatusInfo
            // 
            this.lblStatusInfo.AutoSize = true;
            this.lblStatusInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblStatusInfo.Location = new System.Drawing.Point(21, 91);
            this.lblStatusInfo.Name = "lblStatusInfo";
            this.lblStatusInfo.Size = new System.Drawing.Size(70, 13);
            this.lblStatusInfo.TabIndex = 0;
            this.lblStatusInfo.Text = "Cargando...";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblVersion.Location = new System.Drawing.Point(317, 261);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(41, 13);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "label1";
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblNumber.Font = new System.Drawing.Font("Tahoma", 40F, System.Drawing.FontStyle.Bold);
            this.lblNumber.ForeColor = System.Drawing.Color.White;
            this.lblNumber.Location = new System.Drawing.Point(278, 19);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(62, 65);
            this.lblNumber.TabIndex = 3;
            this.lblNumber.Text = "7";
            // 
            // picSplashScreen
            // 
            this.picSplashScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picSplashScreen.EditValue = global::CV.Interface.Properties.Resources.SplashScreenExpedienteLite;
            this.picSplashScreen.Location = new System.Drawing.Point(0, 0);
            this.picSplashScreen.Margin = new System.Windows.Forms.Padding(0);
            this.picSplashScreen.Name = "picSplashScreen";
            this.picSplashScreen.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picSplashScreen.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.picSplashScreen.Size = new System.Drawing.Size(404, 279);
            this.picSplashScreen.TabIndex = 1;
            // 
            // FrmSplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 279);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblStatusInfo);
            this.Controls.Add(this.picSplashScreen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.MinimizeBox = false;
            this.Name = "FrmSplashScreen";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picSplashScreen.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblStatusInfo;
        private DevExpress.XtraEditors.PictureEdit picSplashScreen;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblNumber;
    }
}
