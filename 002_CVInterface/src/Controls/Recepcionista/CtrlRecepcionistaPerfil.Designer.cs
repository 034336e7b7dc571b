namespace CV.Interface.Controls.Recepcionista
{
    partial class CtrlRecepcionistaPerfil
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
            this.lbl_SegundoNombre = new DevExpress.XtraEditors.LabelControl();
            this.txt_SegundoNombre = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Apellido = new DevExpress.XtraEditors.LabelControl();
            this.txt_Apellido = new DevExpress.XtraEditors.TextEdit();
            this.lbl_SegundoApellido = new DevExpress.XtraEditors.LabelControl();
            this.txt_SegundoApellido = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Email = new DevExpress.XtraEditors.LabelControl();
            this.txt_Email = new DevExpress.XtraEditors.TextEdit();
            this.lbl_NombreDeUsuario = new DevExpress.XtraEditors.LabelControl();
            this.txt_NombreDeUsuario = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Contrasena = new DevExpress.XtraEditors.LabelControl();
            this.txt_Contrasena = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ConfirmarContrasena = new DevExpress.XtraEditors.LabelControl();
            this.txt_ConfirmarContrasena = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Direccion = new DevExpress.XtraEditors.LabelControl();
            this.txt_Direccion = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Colonia = new DevExpress.XtraEditors.LabelControl();
            this.txt_Colonia = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Delegacion = new DevExpress.XtraEditors.LabelControl();
            this.txt_Delegacion = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Ciudad = new DevExpress.XtraEditors.LabelControl();
            this.txt_Ciudad = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Estado = new DevExpress.XtraEditors.LabelControl();
            this.txt_Estado = new DevExpress.XtraEditors.TextEdit();
            this.lbl_CodigoPostal = new DevExpress.XtraEditors.LabelControl();
            this.txt_CodigoPostal = new DevExpress.XtraEditors.TextEdit();
            this.lbl_TelefonoDomicilio = new DevExpress.XtraEditors.LabelControl();
            this.txt_TelefonoDomicilio = new DevExpress.XtraEditors.TextEdit();
            this.lbl_TelefonoOficina = new DevExpress.XtraEditors.LabelControl();
            this.txt_TelefonoOficina = new DevExpress.XtraEditors.TextEdit();
            this.lbl_TelefonoMovil = new DevExpress.XtraEditors.LabelControl();
            this.txt_TelefonoMovil = new DevExpress.XtraEditors.TextEdit();
            this.lbl_TelefonoExtra = new DevExpress.XtraEditors.LabelControl();
            this.txt_TelefonoExtra = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Notas = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Notas = new DevExpress.XtraEditors.MemoEdit();

            this.groupBox_Perfil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Nombre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SegundoNombre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Apellido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SegundoApellido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NombreDeUsuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Contrasena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ConfirmarContrasena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Direccion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Colonia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Delegacion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Ciudad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Estado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CodigoPostal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TelefonoDomicilio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TelefonoOficina.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TelefonoMovil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TelefonoExtra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Notas.Properties)).BeginInit();

            this.SuspendLayout();
            // 
            // groupBox_Perfil
            // 
            this.groupBox_Perfil.Controls.Add(this.lbl_Nombre);
            this.groupBox_Perfil.Controls.Add(this.txt_Nombre);
            this.groupBox_Perfil.Controls.Add(this.lbl_SegundoNombre);
            this.groupBox_Perfil.Controls.Add(this.txt_SegundoNombre);
            this.groupBox_Perfil.Controls.Add(this.lbl_Apellido);
            this.groupBox_Perfil.Controls.Add(this.txt_Apellido);
            this.groupBox_Perfil.Controls.Add(this.lbl_SegundoApellido);
            this.groupBox_Perfil.Controls.Add(this.txt_SegundoApellido);
            this.groupBox_Perfil.Controls.Add(this.lbl_Email);
            this.groupBox_Perfil.Controls.Add(this.txt_Email);
            this.groupBox_Perfil.Controls.Add(this.lbl_NombreDeUsuario);
            this.groupBox_Perfil.Controls.Add(this.txt_NombreDeUsuario);
            this.groupBox_Perfil.Controls.Add(this.lbl_Contrasena);
            this.groupBox_Perfil.Controls.Add(this.txt_Contrasena);
            this.groupBox_Perfil.Controls.Add(this.lbl_ConfirmarContrasena);
            this.groupBox_Perfil.Controls.Add(this.txt_ConfirmarContrasena);
            this.groupBox_Perfil.Controls.Add(this.lbl_Direccion);
            this.groupBox_Perfil.Controls.Add(this.txt_Direccion);
            this.groupBox_Perfil.Controls.Add(this.lbl_Colonia);
            this.groupBox_Perfil.Controls.Add(this.txt_Colonia);
            this.groupBox_Perfil.Controls.Add(this.lbl_Delegacion);
            this.groupBox_Perfil.Controls.Add(this.txt_Delegacion);
            this.groupBox_Perfil.Controls.Add(this.lbl_Ciudad);
            this.groupBox_Perfil.Controls.Add(this.txt_Ciudad);
            this.groupBox_Perfil.Controls.Add(this.lbl_Estado);
            this.groupBox_Perfil.Controls.Add(this.txt_Estado);
            this.groupBox_Perfil.Controls.Add(this.lbl_CodigoPostal);
            this.groupBox_Perfil.Controls.Add(this.txt_CodigoPostal);
            this.groupBox_Perfil.Controls.Add(this.lbl_TelefonoDomicilio);
            this.groupBox_Perfil.Controls.Add(this.txt_TelefonoDomicilio);
            this.groupBox_Perfil.Controls.Add(this.lbl_TelefonoOficina);
            this.groupBox_Perfil.Controls.Add(this.txt_TelefonoOficina);
            this.groupBox_Perfil.Controls.Add(this.lbl_TelefonoMovil);
            this.groupBox_Perfil.Controls.Add(this.txt_TelefonoMovil);
            this.groupBox_Perfil.Controls.Add(this.lbl_TelefonoExtra);
            this.groupBox_Perfil.Controls.Add(this.txt_TelefonoExtra);
            this.groupBox_Perfil.Controls.Add(this.lbl_Notas);
            this.groupBox_Perfil.Controls.Add(this.memoEdit_Notas);

            this.groupBox_Perfil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Perfil.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Perfil.Name = "groupBox_Perfil";
            this.groupBox_Perfil.Size = new System.Drawing.Size(816, 484);
            this.groupBox_Perfil.TabIndex = 0;
            this.groupBox_Perfil.TabStop = false;
            this.groupBox_Perfil.Text = "Mi Perfil";
            // 
            // lbl_Nombre
            // 
            this.lbl_Nombre.Location = new System.Drawing.Point(20, 27);
            this.lbl_Nombre.Name = "lbl_Nombre";
            this.lbl_Nombre.Size = new System.Drawing.Size(120, 13);
            this.lbl_Nombre.TabIndex = 0;
            this.lbl_Nombre.Text = "Nombre:";
            // 
            // txt_Nombre
            // 
            this.txt_Nombre.Location = new System.Drawing.Point(145, 24);
            this.txt_Nombre.Name = "txt_Nombre";
            this.txt_Nombre.Properties.MaxLength = 100;
            this.txt_Nombre.Size = new System.Drawing.Size(250, 20);
            this.txt_Nombre.TabIndex = 1;
            this.txt_Nombre.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_SegundoNombre
            // 
            this.lbl_SegundoNombre.Location = new System.Drawing.Point(20, 53);
            this.lbl_SegundoNombre.Name = "lbl_SegundoNombre";
            this.lbl_SegundoNombre.Size = new System.Drawing.Size(120, 13);
            this.lbl_SegundoNombre.TabIndex = 2;
            this.lbl_SegundoNombre.Text = "Segundo Nombre:";
            // 
            // txt_SegundoNombre
            // 
            this.txt_SegundoNombre.Location = new System.Drawing.Point(145, 50);
            this.txt_SegundoNombre.Name = "txt_SegundoNombre";
            this.txt_SegundoNombre.Properties.MaxLength = 100;
            this.txt_SegundoNombre.Size = new System.Drawing.Size(250, 20);
            this.txt_SegundoNombre.TabIndex = 3;
            this.txt_SegundoNombre.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_Apellido
            // 
            this.lbl_Apellido.Location = new System.Drawing.Point(20, 79);
            this.lbl_Apellido.Name = "lbl_Apellido";
            this.lbl_Apellido.Size = new System.Drawing.Size(120, 13);
            this.lbl_Apellido.TabIndex = 4;
            this.lbl_Apellido.Text = "Apellido Paterno:";
            // 
            // txt_Apellido
            // 
            this.txt_Apellido.Location = new System.Drawing.Point(145, 76);
            this.txt_Apellido.Name = "txt_Apellido";
            this.txt_Apellido.Properties.MaxLength = 100;
            this.txt_Apellido.Size = new System.Drawing.Size(250, 20);
            this.txt_Apellido.TabIndex = 5;
            this.txt_Apellido.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_SegundoApellido
            // 
            this.lbl_SegundoApellido.Location = new System.Drawing.Point(20, 105);
            this.lbl_SegundoApellido.Name = "lbl_SegundoApellido";
            this.lbl_SegundoApellido.Size = new System.Drawing.Size(120, 13);
            this.lbl_SegundoApellido.TabIndex = 6;
            this.lbl_SegundoApellido.Text = "Apellido Materno:";
            // 
            // txt_SegundoApellido
            // 
            this.txt_SegundoApellido.Location = new System.Drawing.Point(145, 102);
            this.txt_SegundoApellido.Name = "txt_SegundoApellido";
            this.txt_SegundoApellido.Properties.MaxLength = 100;
            this.txt_SegundoApellido.Size = new System.Drawing.Size(250, 20);
            this.txt_SegundoApellido.TabIndex = 7;
            this.txt_SegundoApellido.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_Email
            // 
            this.lbl_Email.Location = new System.Drawing.Point(20, 131);
            this.lbl_Email.Name = "lbl_Email";
            this.lbl_Email.Size = new System.Drawing.Size(120, 13);
            this.lbl_Email.TabIndex = 8;
            this.lbl_Email.Text = "Email:";
            // 
            // txt_Email
            // 
            this.txt_Email.Location = new System.Drawing.Point(145, 128);
            this.txt_Email.Name = "txt_Email";
            this.txt_Email.Properties.MaxLength = 100;
            this.txt_Email.Size = new System.Drawing.Size(250, 20);
            this.txt_Email.TabIndex = 9;
            this.txt_Email.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_NombreDeUsuario
            // 
            this.lbl_NombreDeUsuario.Location = new System.Drawing.Point(20, 169);
            this.lbl_NombreDeUsuario.Name = "lbl_NombreDeUsuario";
            this.lbl_NombreDeUsuario.Size = new System.Drawing.Size(120, 13);
            this.lbl_NombreDeUsuario.TabIndex = 10;
            this.lbl_NombreDeUsuario.Text = "Nombre de Usuario:";
            // 
            // txt_NombreDeUsuario
            // 
            this.txt_NombreDeUsuario.Location = new System.Drawing.Point(145, 166);
            this.txt_NombreDeUsuario.Name = "txt_NombreDeUsuario";
            this.txt_NombreDeUsuario.Properties.ReadOnly = true;
            this.txt_NombreDeUsuario.Size = new System.Drawing.Size(250, 20);
            this.txt_NombreDeUsuario.TabIndex = 11;
            // 
            // lbl_Contrasena
            // 
            this.lbl_Contrasena.Location = new System.Drawing.Point(20, 195);
            this.lbl_Contrasena.Name = "lbl_Contrasena";
            this.lbl_Contrasena.Size = new System.Drawing.Size(120, 13);
            this.lbl_Contrasena.TabIndex = 12;
            this.lbl_Contrasena.Text = "Nueva Contraseña:";
            // 
            // txt_Contrasena
            // 
            this.txt_Contrasena.Location = new System.Drawing.Point(145, 192);
            this.txt_Contrasena.Name = "txt_Contrasena";
            this.txt_Contrasena.Properties.PasswordChar = '*';
            this.txt_Contrasena.Properties.MaxLength = 100;
            this.txt_Contrasena.Size = new System.Drawing.Size(250, 20);
            this.txt_Contrasena.TabIndex = 13;
            this.txt_Contrasena.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_ConfirmarContrasena
            // 
            this.lbl_ConfirmarContrasena.Location = new System.Drawing.Point(20, 221);
            this.lbl_ConfirmarContrasena.Name = "lbl_ConfirmarContrasena";
            this.lbl_ConfirmarContrasena.Size = new System.Drawing.Size(120, 13);
            this.lbl_ConfirmarContrasena.TabIndex = 14;
            this.lbl_ConfirmarContrasena.Text = "Confirmar Contraseña:";
            // 
            // txt_ConfirmarContrasena
            // 
            this.txt_ConfirmarContrasena.Location = new System.Drawing.Point(145, 218);
            this.txt_ConfirmarContrasena.Name = "txt_ConfirmarContrasena";
            this.txt_ConfirmarContrasena.Properties.PasswordChar = '*';
            this.txt_ConfirmarContrasena.Properties.MaxLength = 100;
            this.txt_ConfirmarContrasena.Size = new System.Drawing.Size(250, 20);
            this.txt_ConfirmarContrasena.TabIndex = 15;
            this.txt_ConfirmarContrasena.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_Direccion
            // 
            this.lbl_Direccion.Location = new System.Drawing.Point(430, 27);
            this.lbl_Direccion.Name = "lbl_Direccion";
            this.lbl_Direccion.Size = new System.Drawing.Size(120, 13);
            this.lbl_Direccion.TabIndex = 16;
            this.lbl_Direccion.Text = "Dirección:";
            // 
            // txt_Direccion
            // 
            this.txt_Direccion.Location = new System.Drawing.Point(555, 24);
            this.txt_Direccion.Name = "txt_Direccion";
            this.txt_Direccion.Properties.MaxLength = 100;
            this.txt_Direccion.Size = new System.Drawing.Size(250, 20);
            this.txt_Direccion.TabIndex = 17;
            this.txt_Direccion.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_Colonia
            // 
            this.lbl_Colonia.Location = new System.Drawing.Point(430, 53);
            this.lbl_Colonia.Name = "lbl_Colonia";
            this.lbl_Colonia.Size = new System.Drawing.Size(120, 13);
            this.lbl_Colonia.TabIndex = 18;
            this.lbl_Colonia.Text = "Colonia:";
            // 
            // txt_Colonia
            // 
            this.txt_Colonia.Location = new System.Drawing.Point(555, 50);
            this.txt_Colonia.Name = "txt_Colonia";
            this.txt_Colonia.Properties.MaxLength = 100;
            this.txt_Colonia.Size = new System.Drawing.Size(250, 20);
            this.txt_Colonia.TabIndex = 19;
            this.txt_Colonia.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_Delegacion
            // 
            this.lbl_Delegacion.Location = new System.Drawing.Point(430, 79);
            this.lbl_Delegacion.Name = "lbl_Delegacion";
            this.lbl_Delegacion.Size = new System.Drawing.Size(120, 13);
            this.lbl_Delegacion.TabIndex = 20;
            this.lbl_Delegacion.Text = "Delegación:";
            // 
            // txt_Delegacion
            // 
            this.txt_Delegacion.Location = new System.Drawing.Point(555, 76);
            this.txt_Delegacion.Name = "txt_Delegacion";
            this.txt_Delegacion.Properties.MaxLength = 100;
            this.txt_Delegacion.Size = new System.Drawing.Size(250, 20);
            this.txt_Delegacion.TabIndex = 21;
            this.txt_Delegacion.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_Ciudad
            // 
            this.lbl_Ciudad.Location = new System.Drawing.Point(430, 105);
            this.lbl_Ciudad.Name = "lbl_Ciudad";
            this.lbl_Ciudad.Size = new System.Drawing.Size(120, 13);
            this.lbl_Ciudad.TabIndex = 22;
            this.lbl_Ciudad.Text = "Ciudad:";
            // 
            // txt_Ciudad
            // 
            this.txt_Ciudad.Location = new System.Drawing.Point(555, 102);
            this.txt_Ciudad.Name = "txt_Ciudad";
            this.txt_Ciudad.Properties.MaxLength = 100;
            this.txt_Ciudad.Size = new System.Drawing.Size(250, 20);
            this.txt_Ciudad.TabIndex = 23;
            this.txt_Ciudad.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_Estado
            // 
            this.lbl_Estado.Location = new System.Drawing.Point(430, 131);
            this.lbl_Estado.Name = "lbl_Estado";
            this.lbl_Estado.Size = new System.Drawing.Size(120, 13);
            this.lbl_Estado.TabIndex = 24;
            this.lbl_Estado.Text = "Estado:";
            // 
            // txt_Estado
            // 
            this.txt_Estado.Location = new System.Drawing.Point(555, 128);
            this.txt_Estado.Name = "txt_Estado";
            this.txt_Estado.Properties.MaxLength = 100;
            this.txt_Estado.Size = new System.Drawing.Size(250, 20);
            this.txt_Estado.TabIndex = 25;
            this.txt_Estado.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_CodigoPostal
            // 
            this.lbl_CodigoPostal.Location = new System.Drawing.Point(430, 157);
            this.lbl_CodigoPostal.Name = "lbl_CodigoPostal";
            this.lbl_CodigoPostal.Size = new System.Drawing.Size(120, 13);
            this.lbl_CodigoPostal.TabIndex = 26;
            this.lbl_CodigoPostal.Text = "Código Postal:";
            // 
            // txt_CodigoPostal
            // 
            this.txt_CodigoPostal.Location = new System.Drawing.Point(555, 154);
            this.txt_CodigoPostal.Name = "txt_CodigoPostal";
            this.txt_CodigoPostal.Properties.MaxLength = 100;
            this.txt_CodigoPostal.Size = new System.Drawing.Size(250, 20);
            this.txt_CodigoPostal.TabIndex = 27;
            this.txt_CodigoPostal.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_TelefonoDomicilio
            // 
            this.lbl_TelefonoDomicilio.Location = new System.Drawing.Point(430, 183);
            this.lbl_TelefonoDomicilio.Name = "lbl_TelefonoDomicilio";
            this.lbl_TelefonoDomicilio.Size = new System.Drawing.Size(120, 13);
            this.lbl_TelefonoDomicilio.TabIndex = 28;
            this.lbl_TelefonoDomicilio.Text = "Teléfono Domicilio:";
            // 
            // txt_TelefonoDomicilio
            // 
            this.txt_TelefonoDomicilio.Location = new System.Drawing.Point(555, 180);
            this.txt_TelefonoDomicilio.Name = "txt_TelefonoDomicilio";
            this.txt_TelefonoDomicilio.Properties.MaxLength = 100;
            this.txt_TelefonoDomicilio.Size = new System.Drawing.Size(250, 20);
            this.txt_TelefonoDomicilio.TabIndex = 29;
            this.txt_TelefonoDomicilio.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_TelefonoOficina
            // 
            this.lbl_TelefonoOficina.Location = new System.Drawing.Point(430, 209);
            this.lbl_TelefonoOficina.Name = "lbl_TelefonoOficina";
            this.lbl_TelefonoOficina.Size = new System.Drawing.Size(120, 13);
            this.lbl_TelefonoOficina.TabIndex = 30;
            this.lbl_TelefonoOficina.Text = "Teléfono Oficina:";
            // 
            // txt_TelefonoOficina
            // 
            this.txt_TelefonoOficina.Location = new System.Drawing.Point(555, 206);
            this.txt_TelefonoOficina.Name = "txt_TelefonoOficina";
            this.txt_TelefonoOficina.Properties.MaxLength = 100;
            this.txt_TelefonoOficina.Size = new System.Drawing.Size(250, 20);
            this.txt_TelefonoOficina.TabIndex = 31;
            this.txt_TelefonoOficina.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_TelefonoMovil
            // 
            this.lbl_TelefonoMovil.Location = new System.Drawing.Point(430, 235);
            this.lbl_TelefonoMovil.Name = "lbl_TelefonoMovil";
            this.lbl_TelefonoMovil.Size = new System.Drawing.Size(120, 13);
            this.lbl_TelefonoMovil.TabIndex = 32;
            this.lbl_TelefonoMovil.Text = "Teléfono Móvil:";
            // 
            // txt_TelefonoMovil
            // 
            this.txt_TelefonoMovil.Location = new System.Drawing.Point(555, 232);
            this.txt_TelefonoMovil.Name = "txt_TelefonoMovil";
            this.txt_TelefonoMovil.Properties.MaxLength = 100;
            this.txt_TelefonoMovil.Size = new System.Drawing.Size(250, 20);
            this.txt_TelefonoMovil.TabIndex = 33;
            this.txt_TelefonoMovil.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_TelefonoExtra
            // 
            this.lbl_TelefonoExtra.Location = new System.Drawing.Point(430, 261);
            this.lbl_TelefonoExtra.Name = "lbl_TelefonoExtra";
            this.lbl_TelefonoExtra.Size = new System.Drawing.Size(120, 13);
            this.lbl_TelefonoExtra.TabIndex = 34;
            this.lbl_TelefonoExtra.Text = "Teléfono Extra:";
            // 
            // txt_TelefonoExtra
            // 
            this.txt_TelefonoExtra.Location = new System.Drawing.Point(555, 258);
            this.txt_TelefonoExtra.Name = "txt_TelefonoExtra";
            this.txt_TelefonoExtra.Properties.MaxLength = 100;
            this.txt_TelefonoExtra.Size = new System.Drawing.Size(250, 20);
            this.txt_TelefonoExtra.TabIndex = 35;
            this.txt_TelefonoExtra.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // lbl_Notas
            // 
            this.lbl_Notas.Location = new System.Drawing.Point(430, 299);
            this.lbl_Notas.Name = "lbl_Notas";
            this.lbl_Notas.Size = new System.Drawing.Size(120, 13);
            this.lbl_Notas.TabIndex = 36;
            this.lbl_Notas.Text = "Notas:";
            // 
            // memoEdit_Notas
            // 
            this.memoEdit_Notas.Location = new System.Drawing.Point(555, 296);
            this.memoEdit_Notas.Name = "memoEdit_Notas";
            this.memoEdit_Notas.Properties.MaxLength = 500;
            this.memoEdit_Notas.Size = new System.Drawing.Size(250, 60);
            this.memoEdit_Notas.TabIndex = 37;
            this.memoEdit_Notas.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);

            // 
            // CtrlRecepcionistaPerfil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Perfil);
            this.Name = "CtrlRecepcionistaPerfil";
            this.Size = new System.Drawing.Size(816, 484);
            ((System.ComponentModel.ISupportInitialize)(this.txt_Nombre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SegundoNombre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Apellido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SegundoApellido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NombreDeUsuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Contrasena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ConfirmarContrasena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Direccion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Colonia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Delegacion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Ciudad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Estado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CodigoPostal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TelefonoDomicilio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TelefonoOficina.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TelefonoMovil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TelefonoExtra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Notas.Properties)).EndInit();

            this.groupBox_Perfil.ResumeLayout(false);
            this.groupBox_Perfil.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Perfil;
        private DevExpress.XtraEditors.LabelControl lbl_Nombre;
        private DevExpress.XtraEditors.TextEdit txt_Nombre;
        private DevExpress.XtraEditors.LabelControl lbl_SegundoNombre;
        private DevExpress.XtraEditors.TextEdit txt_SegundoNombre;
        private DevExpress.XtraEditors.LabelControl lbl_Apellido;
        private DevExpress.XtraEditors.TextEdit txt_Apellido;
        private DevExpress.XtraEditors.LabelControl lbl_SegundoApellido;
        private DevExpress.XtraEditors.TextEdit txt_SegundoApellido;
        private DevExpress.XtraEditors.LabelControl lbl_Email;
        private DevExpress.XtraEditors.TextEdit txt_Email;
        private DevExpress.XtraEditors.LabelControl lbl_NombreDeUsuario;
        private DevExpress.XtraEditors.TextEdit txt_NombreDeUsuario;
        private DevExpress.XtraEditors.LabelControl lbl_Contrasena;
        private DevExpress.XtraEditors.TextEdit txt_Contrasena;
        private DevExpress.XtraEditors.LabelControl lbl_ConfirmarContrasena;
        private DevExpress.XtraEditors.TextEdit txt_ConfirmarContrasena;
        private DevExpress.XtraEditors.LabelControl lbl_Direccion;
        private DevExpress.XtraEditors.TextEdit txt_Direccion;
        private DevExpress.XtraEditors.LabelControl lbl_Colonia;
        private DevExpress.XtraEditors.TextEdit txt_Colonia;
        private DevExpress.XtraEditors.LabelControl lbl_Delegacion;
        private DevExpress.XtraEditors.TextEdit txt_Delegacion;
        private DevExpress.XtraEditors.LabelControl lbl_Ciudad;
        private DevExpress.XtraEditors.TextEdit txt_Ciudad;
        private DevExpress.XtraEditors.LabelControl lbl_Estado;
        private DevExpress.XtraEditors.TextEdit txt_Estado;
        private DevExpress.XtraEditors.LabelControl lbl_CodigoPostal;
        private DevExpress.XtraEditors.TextEdit txt_CodigoPostal;
        private DevExpress.XtraEditors.LabelControl lbl_TelefonoDomicilio;
        private DevExpress.XtraEditors.TextEdit txt_TelefonoDomicilio;
        private DevExpress.XtraEditors.LabelControl lbl_TelefonoOficina;
        private DevExpress.XtraEditors.TextEdit txt_TelefonoOficina;
        private DevExpress.XtraEditors.LabelControl lbl_TelefonoMovil;
        private DevExpress.XtraEditors.TextEdit txt_TelefonoMovil;
        private DevExpress.XtraEditors.LabelControl lbl_TelefonoExtra;
        private DevExpress.XtraEditors.TextEdit txt_TelefonoExtra;
        private DevExpress.XtraEditors.LabelControl lbl_Notas;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Notas;

    }
}