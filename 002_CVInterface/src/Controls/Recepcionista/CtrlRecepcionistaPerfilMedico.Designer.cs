namespace CV.Interface.Controls.Recepcionista
{
    partial class CtrlRecepcionistaPerfilMedico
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
            this.groupBox_Perfil = new System.Windows.Forms.GroupBox();
            this.lbl_Nombre = new DevExpress.XtraEditors.LabelControl();
            this.txt_Nombre = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Apellido = new DevExpress.XtraEditors.LabelControl();
            this.txt_Apellido = new DevExpress.XtraEditors.TextEdit();
            this.lbl_SegundoApellido = new DevExpress.XtraEditors.LabelControl();
            this.txt_SegundoApellido = new DevExpress.XtraEditors.TextEdit();
            this.lbl_TelefonoDomicilio = new DevExpress.XtraEditors.LabelControl();
            this.txt_TelefonoDomicilio = new DevExpress.XtraEditors.TextEdit();
            this.lbl_TelefonoMovil = new DevExpress.XtraEditors.LabelControl();
            this.txt_TelefonoMovil = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Email = new DevExpress.XtraEditors.LabelControl();
            this.txt_Email = new DevExpress.XtraEditors.TextEdit();
            this.lbl_NombreDeUsuario = new DevExpress.XtraEditors.LabelControl();
            this.txt_NombreDeUsuario = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Contrasena = new DevExpress.XtraEditors.LabelControl();
            this.txt_Contrasena = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ConfirmarContrasena = new DevExpress.XtraEditors.LabelControl();
            this.txt_ConfirmarContrasena = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_ModulosNegados = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_ModulosPermitidos = new DevExpress.XtraEditors.LabelControl();
            this.listBoxControl_ModulosNegados = new DevExpress.XtraEditors.ListBoxControl();
            this.listBoxControl_ModulosPermitidos = new DevExpress.XtraEditors.ListBoxControl();
            this.btn_Permitir = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Negar = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox_Perfil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Nombre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Apellido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SegundoApellido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TelefonoDomicilio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TelefonoMovil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NombreDeUsuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Contrasena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ConfirmarContrasena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_ModulosNegados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_ModulosPermitidos)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Perfil
            // 
            this.groupBox_Perfil.Controls.Add(this.lbl_Nombre);
            this.groupBox_Perfil.Controls.Add(this.txt_Nombre);
            this.groupBox_Perfil.Controls.Add(this.lbl_Apellido);
            this.groupBox_Perfil.Controls.Add(this.txt_Apellido);
            this.groupBox_Perfil.Controls.Add(this.lbl_SegundoApellido);
            this.groupBox_Perfil.Controls.Add(this.txt_SegundoApellido);
            this.groupBox_Perfil.Controls.Add(this.lbl_TelefonoDomicilio);
            this.groupBox_Perfil.Controls.Add(this.txt_TelefonoDomicilio);
            this.groupBox_Perfil.Controls.Add(this.lbl_TelefonoMovil);
            this.groupBox_Perfil.Controls.Add(this.txt_TelefonoMovil);
            this.groupBox_Perfil.Controls.Add(this.lbl_Email);
            this.groupBox_Perfil.Controls.Add(this.txt_Email);
            this.groupBox_Perfil.Controls.Add(this.lbl_NombreDeUsuario);
            this.groupBox_Perfil.Controls.Add(this.txt_NombreDeUsuario);
            this.groupBox_Perfil.Controls.Add(this.lbl_Contrasena);
            this.groupBox_Perfil.Controls.Add(this.txt_Contrasena);
            this.groupBox_Perfil.Controls.Add(this.lbl_ConfirmarContrasena);
            this.groupBox_Perfil.Controls.Add(this.txt_ConfirmarContrasena);
            this.groupBox_Perfil.Controls.Add(this.labelControl_ModulosNegados);
            this.groupBox_Perfil.Controls.Add(this.labelControl_ModulosPermitidos);
            this.groupBox_Perfil.Controls.Add(this.listBoxControl_ModulosNegados);
            this.groupBox_Perfil.Controls.Add(this.listBoxControl_ModulosPermitidos);
            this.groupBox_Perfil.Controls.Add(this.btn_Permitir);
            this.groupBox_Perfil.Controls.Add(this.btn_Negar);
            this.groupBox_Perfil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Perfil.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Perfil.Name = "groupBox_Perfil";
            this.groupBox_Perfil.Size = new System.Drawing.Size(922, 494);
            this.groupBox_Perfil.TabIndex = 0;
            this.groupBox_Perfil.TabStop = false;
            this.groupBox_Perfil.Text = "Asistente";
            // 
            // lbl_Nombre
            // 
            this.lbl_Nombre.Location = new System.Drawing.Point(20, 147);
            this.lbl_Nombre.Name = "lbl_Nombre";
            this.lbl_Nombre.Size = new System.Drawing.Size(120, 13);
            this.lbl_Nombre.TabIndex = 0;
            this.lbl_Nombre.Text = "Nombre:";
            // 
            // txt_Nombre
            // 
            this.txt_Nombre.Location = new System.Drawing.Point(145, 144);
            this.txt_Nombre.Name = "txt_Nombre";
            this.txt_Nombre.Properties.MaxLength = 100;
            this.txt_Nombre.Size = new System.Drawing.Size(250, 20);
            this.txt_Nombre.TabIndex = 1;
            this.txt_Nombre.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_Apellido
            // 
            this.lbl_Apellido.Location = new System.Drawing.Point(20, 173);
            this.lbl_Apellido.Name = "lbl_Apellido";
            this.lbl_Apellido.Size = new System.Drawing.Size(120, 13);
            this.lbl_Apellido.TabIndex = 2;
            this.lbl_Apellido.Text = "Apellido Paterno:";
            // 
            // txt_Apellido
            // 
            this.txt_Apellido.Location = new System.Drawing.Point(145, 170);
            this.txt_Apellido.Name = "txt_Apellido";
            this.txt_Apellido.Properties.MaxLength = 100;
            this.txt_Apellido.Size = new System.Drawing.Size(250, 20);
            this.txt_Apellido.TabIndex = 3;
            this.txt_Apellido.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_SegundoApellido
            // 
            this.lbl_SegundoApellido.Location = new System.Drawing.Point(20, 199);
            this.lbl_SegundoApellido.Name = "lbl_SegundoApellido";
            this.lbl_SegundoApellido.Size = new System.Drawing.Size(120, 13);
            this.lbl_SegundoApellido.TabIndex = 4;
            this.lbl_SegundoApellido.Text = "Apellido Materno:";
            // 
            // txt_SegundoApellido
            // 
            this.txt_SegundoApellido.Location = new System.Drawing.Point(145, 196);
            this.txt_SegundoApellido.Name = "txt_SegundoApellido";
            this.txt_SegundoApellido.Properties.MaxLength = 100;
            this.txt_SegundoApellido.Size = new System.Drawing.Size(250, 20);
            this.txt_SegundoApellido.TabIndex = 5;
            this.txt_SegundoApellido.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_TelefonoDomicilio
            // 
            this.lbl_TelefonoDomicilio.Location = new System.Drawing.Point(20, 225);
            this.lbl_TelefonoDomicilio.Name = "lbl_TelefonoDomicilio";
            this.lbl_TelefonoDomicilio.Size = new System.Drawing.Size(120, 13);
            this.lbl_TelefonoDomicilio.TabIndex = 6;
            this.lbl_TelefonoDomicilio.Text = "Teléfono:";
            // 
            // txt_TelefonoDomicilio
            // 
            this.txt_TelefonoDomicilio.Location = new System.Drawing.Point(145, 222);
            this.txt_TelefonoDomicilio.Name = "txt_TelefonoDomicilio";
            this.txt_TelefonoDomicilio.Properties.MaxLength = 100;
            this.txt_TelefonoDomicilio.Size = new System.Drawing.Size(250, 20);
            this.txt_TelefonoDomicilio.TabIndex = 7;
            this.txt_TelefonoDomicilio.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_TelefonoMovil
            // 
            this.lbl_TelefonoMovil.Location = new System.Drawing.Point(20, 251);
            this.lbl_TelefonoMovil.Name = "lbl_TelefonoMovil";
            this.lbl_TelefonoMovil.Size = new System.Drawing.Size(120, 13);
            this.lbl_TelefonoMovil.TabIndex = 8;
            this.lbl_TelefonoMovil.Text = "Teléfono Móvil:";
            // 
            // txt_TelefonoMovil
            // 
            this.txt_TelefonoMovil.Location = new System.Drawing.Point(145, 248);
            this.txt_TelefonoMovil.Name = "txt_TelefonoMovil";
            this.txt_TelefonoMovil.Properties.MaxLength = 100;
            this.txt_TelefonoMovil.Size = new System.Drawing.Size(250, 20);
            this.txt_TelefonoMovil.TabIndex = 9;
            this.txt_TelefonoMovil.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_Email
            // 
            this.lbl_Email.Location = new System.Drawing.Point(20, 277);
            this.lbl_Email.Name = "lbl_Email";
            this.lbl_Email.Size = new System.Drawing.Size(120, 13);
            this.lbl_Email.TabIndex = 10;
            this.lbl_Email.Text = "Email:";
            // 
            // txt_Email
            // 
            this.txt_Email.Location = new System.Drawing.Point(145, 274);
            this.txt_Email.Name = "txt_Email";
            this.txt_Email.Properties.MaxLength = 100;
            this.txt_Email.Size = new System.Drawing.Size(250, 20);
            this.txt_Email.TabIndex = 11;
            this.txt_Email.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_NombreDeUsuario
            // 
            this.lbl_NombreDeUsuario.Location = new System.Drawing.Point(20, 315);
            this.lbl_NombreDeUsuario.Name = "lbl_NombreDeUsuario";
            this.lbl_NombreDeUsuario.Size = new System.Drawing.Size(120, 13);
            this.lbl_NombreDeUsuario.TabIndex = 12;
            this.lbl_NombreDeUsuario.Text = "Nombre de Usuario:";
            // 
            // txt_NombreDeUsuario
            // 
            this.txt_NombreDeUsuario.Location = new System.Drawing.Point(145, 312);
            this.txt_NombreDeUsuario.Name = "txt_NombreDeUsuario";
            this.txt_NombreDeUsuario.Properties.ReadOnly = true;
            this.txt_NombreDeUsuario.Size = new System.Drawing.Size(250, 20);
            this.txt_NombreDeUsuario.TabIndex = 13;
            // 
            // lbl_Contrasena
            // 
            this.lbl_Contrasena.Location = new System.Drawing.Point(20, 341);
            this.lbl_Contrasena.Name = "lbl_Contrasena";
            this.lbl_Contrasena.Size = new System.Drawing.Size(120, 13);
            this.lbl_Contrasena.TabIndex = 14;
            this.lbl_Contrasena.Text = "Nueva Contraseña:";
            // 
            // txt_Contrasena
            // 
            this.txt_Contrasena.Location = new System.Drawing.Point(145, 338);
            this.txt_Contrasena.Name = "txt_Contrasena";
            this.txt_Contrasena.Properties.PasswordChar = '*';
            this.txt_Contrasena.Properties.MaxLength = 100;
            this.txt_Contrasena.Size = new System.Drawing.Size(250, 20);
            this.txt_Contrasena.TabIndex = 15;
            this.txt_Contrasena.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_ConfirmarContrasena
            // 
            this.lbl_ConfirmarContrasena.Location = new System.Drawing.Point(20, 367);
            this.lbl_ConfirmarContrasena.Name = "lbl_ConfirmarContrasena";
            this.lbl_ConfirmarContrasena.Size = new System.Drawing.Size(120, 13);
            this.lbl_ConfirmarContrasena.TabIndex = 16;
            this.lbl_ConfirmarContrasena.Text = "Confirmar Contraseña:";
            // 
            // txt_ConfirmarContrasena
            // 
            this.txt_ConfirmarContrasena.Location = new System.Drawing.Point(145, 364);
            this.txt_ConfirmarContrasena.Name = "txt_ConfirmarContrasena";
            this.txt_ConfirmarContrasena.Properties.PasswordChar = '*';
            this.txt_ConfirmarContrasena.Properties.MaxLength = 100;
            this.txt_ConfirmarContrasena.Size = new System.Drawing.Size(250, 20);
            this.txt_ConfirmarContrasena.TabIndex = 17;
            this.txt_ConfirmarContrasena.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // labelControl_ModulosNegados
            // 
            this.labelControl_ModulosNegados.Location = new System.Drawing.Point(430, 144);
            this.labelControl_ModulosNegados.Name = "labelControl_ModulosNegados";
            this.labelControl_ModulosNegados.Size = new System.Drawing.Size(150, 13);
            this.labelControl_ModulosNegados.TabIndex = 20;
            this.labelControl_ModulosNegados.Text = "Módulos sin permiso";
            // 
            // labelControl_ModulosPermitidos
            // 
            this.labelControl_ModulosPermitidos.Location = new System.Drawing.Point(680, 144);
            this.labelControl_ModulosPermitidos.Name = "labelControl_ModulosPermitidos";
            this.labelControl_ModulosPermitidos.Size = new System.Drawing.Size(150, 13);
            this.labelControl_ModulosPermitidos.TabIndex = 20;
            this.labelControl_ModulosPermitidos.Text = "Módulos permitidos";
            // 
            // listBoxControl_ModulosNegados
            // 
            this.listBoxControl_ModulosNegados.Location = new System.Drawing.Point(430, 162);
            this.listBoxControl_ModulosNegados.Name = "listBoxControl_ModulosNegados";
            this.listBoxControl_ModulosNegados.Size = new System.Drawing.Size(190, 320);
            this.listBoxControl_ModulosNegados.TabIndex = 21;
            // 
            // listBoxControl_ModulosPermitidos
            // 
            this.listBoxControl_ModulosPermitidos.Location = new System.Drawing.Point(680, 162);
            this.listBoxControl_ModulosPermitidos.Name = "listBoxControl_ModulosPermitidos";
            this.listBoxControl_ModulosPermitidos.Size = new System.Drawing.Size(190, 320);
            this.listBoxControl_ModulosPermitidos.TabIndex = 24;
            // 
            // btn_Permitir
            // 
            this.btn_Permitir.Location = new System.Drawing.Point(628, 280);
            this.btn_Permitir.Name = "btn_Permitir";
            this.btn_Permitir.Size = new System.Drawing.Size(45, 30);
            this.btn_Permitir.TabIndex = 22;
            this.btn_Permitir.Text = ">";
            this.btn_Permitir.Click += new System.EventHandler(this.BtnPermitirClick);
            // 
            // btn_Negar
            // 
            this.btn_Negar.Location = new System.Drawing.Point(628, 320);
            this.btn_Negar.Name = "btn_Negar";
            this.btn_Negar.Size = new System.Drawing.Size(45, 30);
            this.btn_Negar.TabIndex = 23;
            this.btn_Negar.Text = "<";
            this.btn_Negar.Click += new System.EventHandler(this.BtnNegarClick);
            // 
            // CtrlRecepcionistaPerfilMedico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Perfil);
            this.Name = "CtrlRecepcionistaPerfilMedico";
            this.Size = new System.Drawing.Size(922, 494);
            ((System.ComponentModel.ISupportInitialize)(this.txt_Nombre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Apellido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SegundoApellido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TelefonoDomicilio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TelefonoMovil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NombreDeUsuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Contrasena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ConfirmarContrasena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_ModulosNegados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_ModulosPermitidos)).EndInit();
            this.groupBox_Perfil.ResumeLayout(false);
            this.groupBox_Perfil.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Perfil;
        private DevExpress.XtraEditors.LabelControl lbl_Nombre;
        private DevExpress.XtraEditors.TextEdit txt_Nombre;
        private DevExpress.XtraEditors.LabelControl lbl_Apellido;
        private DevExpress.XtraEditors.TextEdit txt_Apellido;
        private DevExpress.XtraEditors.LabelControl lbl_SegundoApellido;
        private DevExpress.XtraEditors.TextEdit txt_SegundoApellido;
        private DevExpress.XtraEditors.LabelControl lbl_TelefonoDomicilio;
        private DevExpress.XtraEditors.TextEdit txt_TelefonoDomicilio;
        private DevExpress.XtraEditors.LabelControl lbl_TelefonoMovil;
        private DevExpress.XtraEditors.TextEdit txt_TelefonoMovil;
        private DevExpress.XtraEditors.LabelControl lbl_Email;
        private DevExpress.XtraEditors.TextEdit txt_Email;
        private DevExpress.XtraEditors.LabelControl lbl_NombreDeUsuario;
        private DevExpress.XtraEditors.TextEdit txt_NombreDeUsuario;
        private DevExpress.XtraEditors.LabelControl lbl_Contrasena;
        private DevExpress.XtraEditors.TextEdit txt_Contrasena;
        private DevExpress.XtraEditors.LabelControl lbl_ConfirmarContrasena;
        private DevExpress.XtraEditors.TextEdit txt_ConfirmarContrasena;
        private DevExpress.XtraEditors.LabelControl labelControl_ModulosNegados;
        private DevExpress.XtraEditors.LabelControl labelControl_ModulosPermitidos;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_ModulosNegados;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_ModulosPermitidos;
        private DevExpress.XtraEditors.SimpleButton btn_Permitir;
        private DevExpress.XtraEditors.SimpleButton btn_Negar;
    }
}