namespace CV.Interface.Wizards
{
    partial class FrmUsuarioNew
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
            this.lbl_Instrucciones = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.lbl_NombreDeUsuario = new DevExpress.XtraEditors.LabelControl();
            this.txt_NombreDeUsuario = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Contrasena = new DevExpress.XtraEditors.LabelControl();
            this.txt_Contrasena = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ConfirmarContrasena = new DevExpress.XtraEditors.LabelControl();
            this.txt_ConfirmarContrasena = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Nombre = new DevExpress.XtraEditors.LabelControl();
            this.txt_Nombre = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Apellido = new DevExpress.XtraEditors.LabelControl();
            this.txt_Apellido = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ErrorMessage = new DevExpress.XtraEditors.LabelControl();
            this.btn_Aceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NombreDeUsuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Contrasena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ConfirmarContrasena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Nombre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Apellido.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Instrucciones
            // 
            this.lbl_Instrucciones.Location = new System.Drawing.Point(12, 12);
            this.lbl_Instrucciones.Name = "lbl_Instrucciones";
            this.lbl_Instrucciones.Size = new System.Drawing.Size(380, 28);
            this.lbl_Instrucciones.TabIndex = 0;
            this.lbl_Instrucciones.Text = "No existe un usuario administrador. Cree el médico administrador del consultorio.";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_NombreDeUsuario);
            this.groupControl1.Controls.Add(this.txt_NombreDeUsuario);
            this.groupControl1.Controls.Add(this.lbl_Contrasena);
            this.groupControl1.Controls.Add(this.txt_Contrasena);
            this.groupControl1.Controls.Add(this.lbl_ConfirmarContrasena);
            this.groupControl1.Controls.Add(this.txt_ConfirmarContrasena);
            this.groupControl1.Controls.Add(this.lbl_Nombre);
            this.groupControl1.Controls.Add(this.txt_Nombre);
            this.groupControl1.Controls.Add(this.lbl_Apellido);
            this.groupControl1.Controls.Add(this.txt_Apellido);
            this.groupControl1.Controls.Add(this.lbl_ErrorMessage);
            this.groupControl1.Location = new System.Drawing.Point(12, 46);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(380, 182);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Médico administrador";
            // 
            // lbl_NombreDeUsuario
            // 
            this.lbl_NombreDeUsuario.Location = new System.Drawing.Point(10, 28);
            this.lbl_NombreDeUsuario.Name = "lbl_NombreDeUsuario";
            this.lbl_NombreDeUsuario.Size = new System.Drawing.Size(120, 14);
            this.lbl_NombreDeUsuario.TabIndex = 0;
            this.lbl_NombreDeUsuario.Text = "Nombre de usuario";
            // 
            // txt_NombreDeUsuario
            // 
            this.txt_NombreDeUsuario.Location = new System.Drawing.Point(140, 25);
            this.txt_NombreDeUsuario.Name = "txt_NombreDeUsuario";
            this.txt_NombreDeUsuario.Size = new System.Drawing.Size(228, 20);
            this.txt_NombreDeUsuario.TabIndex = 1;
            this.txt_NombreDeUsuario.EditValueChanged += new System.EventHandler(this.TxtEditValueChanged);
            // 
            // lbl_Contrasena
            // 
            this.lbl_Contrasena.Location = new System.Drawing.Point(10, 54);
            this.lbl_Contrasena.Name = "lbl_Contrasena";
            this.lbl_Contrasena.Size = new System.Drawing.Size(120, 14);
            this.lbl_Contrasena.TabIndex = 2;
            this.lbl_Contrasena.Text = "Contraseña";
            // 
            // txt_Contrasena
            // 
            this.txt_Contrasena.Location = new System.Drawing.Point(140, 51);
            this.txt_Contrasena.Name = "txt_Contrasena";
            this.txt_Contrasena.Properties.PasswordChar = '*';
            this.txt_Contrasena.Size = new System.Drawing.Size(228, 20);
            this.txt_Contrasena.TabIndex = 3;
            this.txt_Contrasena.EditValueChanged += new System.EventHandler(this.TxtEditValueChanged);
            // 
            // lbl_ConfirmarContrasena
            // 
            this.lbl_ConfirmarContrasena.Location = new System.Drawing.Point(10, 80);
            this.lbl_ConfirmarContrasena.Name = "lbl_ConfirmarContrasena";
            this.lbl_ConfirmarContrasena.Size = new System.Drawing.Size(120, 14);
            this.lbl_ConfirmarContrasena.TabIndex = 4;
            this.lbl_ConfirmarContrasena.Text = "Confirmar contraseña";
            // 
            // txt_ConfirmarContrasena
            // 
            this.txt_ConfirmarContrasena.Location = new System.Drawing.Point(140, 77);
            this.txt_ConfirmarContrasena.Name = "txt_ConfirmarContrasena";
            this.txt_ConfirmarContrasena.Properties.PasswordChar = '*';
            this.txt_ConfirmarContrasena.Size = new System.Drawing.Size(228, 20);
            this.txt_ConfirmarContrasena.TabIndex = 5;
            this.txt_ConfirmarContrasena.EditValueChanged += new System.EventHandler(this.TxtEditValueChanged);
            // 
            // lbl_Nombre
            // 
            this.lbl_Nombre.Location = new System.Drawing.Point(10, 106);
            this.lbl_Nombre.Name = "lbl_Nombre";
            this.lbl_Nombre.Size = new System.Drawing.Size(120, 14);
            this.lbl_Nombre.TabIndex = 6;
            this.lbl_Nombre.Text = "Nombre del médico";
            // 
            // txt_Nombre
            // 
            this.txt_Nombre.Location = new System.Drawing.Point(140, 103);
            this.txt_Nombre.Name = "txt_Nombre";
            this.txt_Nombre.Size = new System.Drawing.Size(228, 20);
            this.txt_Nombre.TabIndex = 7;
            this.txt_Nombre.EditValueChanged += new System.EventHandler(this.TxtEditValueChanged);
            // 
            // lbl_Apellido
            // 
            this.lbl_Apellido.Location = new System.Drawing.Point(10, 132);
            this.lbl_Apellido.Name = "lbl_Apellido";
            this.lbl_Apellido.Size = new System.Drawing.Size(120, 14);
            this.lbl_Apellido.TabIndex = 8;
            this.lbl_Apellido.Text = "Apellido del médico";
            // 
            // txt_Apellido
            // 
            this.txt_Apellido.Location = new System.Drawing.Point(140, 129);
            this.txt_Apellido.Name = "txt_Apellido";
            this.txt_Apellido.Size = new System.Drawing.Size(228, 20);
            this.txt_Apellido.TabIndex = 9;
            this.txt_Apellido.EditValueChanged += new System.EventHandler(this.TxtEditValueChanged);
            // 
            // lbl_ErrorMessage
            // 
            this.lbl_ErrorMessage.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbl_ErrorMessage.Appearance.Options.UseForeColor = true;
            this.lbl_ErrorMessage.Location = new System.Drawing.Point(10, 158);
            this.lbl_ErrorMessage.Name = "lbl_ErrorMessage";
            this.lbl_ErrorMessage.Size = new System.Drawing.Size(358, 14);
            this.lbl_ErrorMessage.TabIndex = 10;
            this.lbl_ErrorMessage.Visible = false;
            // 
            // btn_Aceptar
            // 
            this.btn_Aceptar.Location = new System.Drawing.Point(236, 238);
            this.btn_Aceptar.Name = "btn_Aceptar";
            this.btn_Aceptar.Size = new System.Drawing.Size(75, 26);
            this.btn_Aceptar.TabIndex = 2;
            this.btn_Aceptar.Text = "Aceptar";
            this.btn_Aceptar.Click += new System.EventHandler(this.BtnAceptarClick);
            // 
            // btn_Cancelar
            // 
            this.btn_Cancelar.Location = new System.Drawing.Point(317, 238);
            this.btn_Cancelar.Name = "btn_Cancelar";
            this.btn_Cancelar.Size = new System.Drawing.Size(75, 26);
            this.btn_Cancelar.TabIndex = 3;
            this.btn_Cancelar.Text = "Cancelar";
            this.btn_Cancelar.Click += new System.EventHandler(this.BtnCancelarClick);
            // 
            // FrmUsuarioNew
            // 
            this.AcceptButton = this.btn_Aceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 276);
            this.Controls.Add(this.lbl_Instrucciones);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btn_Aceptar);
            this.Controls.Add(this.btn_Cancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUsuarioNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nuevo Administrador";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NombreDeUsuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Contrasena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ConfirmarContrasena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Nombre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Apellido.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbl_Instrucciones;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl lbl_NombreDeUsuario;
        private DevExpress.XtraEditors.TextEdit txt_NombreDeUsuario;
        private DevExpress.XtraEditors.LabelControl lbl_Contrasena;
        private DevExpress.XtraEditors.TextEdit txt_Contrasena;
        private DevExpress.XtraEditors.LabelControl lbl_ConfirmarContrasena;
        private DevExpress.XtraEditors.TextEdit txt_ConfirmarContrasena;
        private DevExpress.XtraEditors.LabelControl lbl_Nombre;
        private DevExpress.XtraEditors.TextEdit txt_Nombre;
        private DevExpress.XtraEditors.LabelControl lbl_Apellido;
        private DevExpress.XtraEditors.TextEdit txt_Apellido;
        private DevExpress.XtraEditors.LabelControl lbl_ErrorMessage;
        private DevExpress.XtraEditors.SimpleButton btn_Aceptar;
        private DevExpress.XtraEditors.SimpleButton btn_Cancelar;
    }
}
