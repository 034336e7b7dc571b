namespace CV.Interface.PopUps
{
    partial class FrmLogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.lue_NombreDeUsuario = new DevExpress.XtraEditors.LookUpEdit();
            this.btn_Login = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_ErrorMessage = new DevExpress.XtraEditors.LabelControl();
            this.cmbEdit_Contrasena = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Contrasena = new DevExpress.XtraEditors.LabelControl();
            this.lbl_NombreDeUsuario = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lue_NombreDeUsuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEdit_Contrasena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.groupBox1.Appearance.Options.UseForeColor = true;
            this.groupBox1.Controls.Add(this.lue_NombreDeUsuario);
            this.groupBox1.Controls.Add(this.btn_Login);
            this.groupBox1.Controls.Add(this.lbl_ErrorMessage);
            this.groupBox1.Controls.Add(this.cmbEdit_Contrasena);
            this.groupBox1.Controls.Add(this.lbl_Contrasena);
            this.groupBox1.Controls.Add(this.lbl_NombreDeUsuario);
            this.groupBox1.Location = new System.Drawing.Point(5, 82);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(401, 100);
            this.groupBox1.TabIndex = 1;
            // 
            // lue_NombreDeUsuario
            // 
            this.lue_NombreDeUsuario.Location = new System.Drawing.Point(75, 22);
            this.lue_NombreDeUsuario.Name = "lue_NombreDeUsuario";
            this.lue_NombreDeUsuario.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lue_NombreDeUsuario.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lue_NombreDeUsuario.Properties.Appearance.Options.UseForeColor = true;
            this.lue_NombreDeUsuario.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_NombreDeUsuario.Properties.NullText = "";
            this.lue_NombreDeUsuario.ShowToolTips = false;
            this.lue_NombreDeUsuario.Size = new System.Drawing.Size(228, 20);
            this.lue_NombreDeUsuario.TabIndex = 0;
            this.lue_NombreDeUsuario.EditValueChanged += new System.EventHandler(this.LueNombreDeUsuarioEditValueChanged);
            // 
            // btn_Login
            // 
            this.btn_Login.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Login.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Login.ImageOptions.Image")));
            this.btn_Login.Location = new System.Drawing.Point(309, 24);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Size = new System.Drawing.Size(86, 46);
            this.btn_Login.TabIndex = 2;
            this.btn_Login.Text = "Entrar";
            this.btn_Login.Click += new System.EventHandler(this.BtnLoginClick);
            // 
            // lbl_ErrorMessage
            // 
            this.lbl_ErrorMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_ErrorMessage.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbl_ErrorMessage.Appearance.Options.UseFont = true;
            this.lbl_ErrorMessage.Appearance.Options.UseForeColor = true;
            this.lbl_ErrorMessage.Location = new System.Drawing.Point(8, 75);
            this.lbl_ErrorMessage.Name = "lbl_ErrorMessage";
            this.lbl_ErrorMessage.Size = new System.Drawing.Size(295, 14);
            this.lbl_ErrorMessage.TabIndex = 5;
            this.lbl_ErrorMessage.Text = "El nombre de usuario y/o contraseña es invalido";
            this.lbl_ErrorMessage.Visible = false;
            // 
            // cmbEdit_Contrasena
            // 
            this.cmbEdit_Contrasena.Location = new System.Drawing.Point(75, 48);
            this.cmbEdit_Contrasena.Name = "cmbEdit_Contrasena";
            this.cmbEdit_Contrasena.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmbEdit_Contrasena.Properties.Appearance.Options.UseFont = true;
            this.cmbEdit_Contrasena.Properties.PasswordChar = '*';
            this.cmbEdit_Contrasena.Size = new System.Drawing.Size(228, 20);
            this.cmbEdit_Contrasena.TabIndex = 1;
            this.cmbEdit_Contrasena.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbEditContrasenaKeyDown);
            // 
            // lbl_Contrasena
            // 
            this.lbl_Contrasena.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Contrasena.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbl_Contrasena.Appearance.Options.UseFont = true;
            this.lbl_Contrasena.Appearance.Options.UseForeColor = true;
            this.lbl_Contrasena.Location = new System.Drawing.Point(8, 51);
            this.lbl_Contrasena.Name = "lbl_Contrasena";
            this.lbl_Contrasena.Size = new System.Drawing.Size(61, 14);
            this.lbl_Contrasena.TabIndex = 4;
            this.lbl_Contrasena.Text = "Contraseña";
            // 
            // lbl_NombreDeUsuario
            // 
            this.lbl_NombreDeUsuario.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_NombreDeUsuario.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbl_NombreDeUsuario.Appearance.Options.UseFont = true;
            this.lbl_NombreDeUsuario.Appearance.Options.UseForeColor = true;
            this.lbl_NombreDeUsuario.Location = new System.Drawing.Point(30, 24);
            this.lbl_NombreDeUsuario.Name = "lbl_NombreDeUsuario";
            this.lbl_NombreDeUsuario.Size = new System.Drawing.Size(39, 14);
            this.lbl_NombreDeUsuario.TabIndex = 3;
            this.lbl_NombreDeUsuario.Text = "Usuario";
            // 
            // memoEdit1
            // 
            this.memoEdit1.EditValue = resources.GetString("memoEdit1.EditValue");
            this.memoEdit1.Enabled = false;
            this.memoEdit1.Location = new System.Drawing.Point(5, 188);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.memoEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit1.Size = new System.Drawing.Size(401, 99);
            this.memoEdit1.TabIndex = 2;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Location = new System.Drawing.Point(-4, -2);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit1.Size = new System.Drawing.Size(419, 79);
            this.pictureEdit1.TabIndex = 0;
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btn_Login;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 299);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lue_NombreDeUsuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEdit_Contrasena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.LabelControl lbl_NombreDeUsuario;
        private DevExpress.XtraEditors.TextEdit cmbEdit_Contrasena;
        private DevExpress.XtraEditors.LabelControl lbl_Contrasena;
        private DevExpress.XtraEditors.SimpleButton btn_Login;
        private DevExpress.XtraEditors.LabelControl lbl_ErrorMessage;
        private DevExpress.XtraEditors.LookUpEdit lue_NombreDeUsuario;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
    }
}
