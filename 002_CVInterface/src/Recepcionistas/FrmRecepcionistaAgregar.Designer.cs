namespace CV.Interface.Recepcionistas
{
    partial class FrmRecepcionistaAgregar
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

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.checkEdit_Existente = new DevExpress.XtraEditors.CheckEdit();
            this.lookUpEdit_Recepcionista = new DevExpress.XtraEditors.LookUpEdit();
            this.groupBox_Nuevo = new System.Windows.Forms.GroupBox();
            this.lbl_Nombre = new DevExpress.XtraEditors.LabelControl();
            this.txt_Nombre = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Apellido = new DevExpress.XtraEditors.LabelControl();
            this.txt_Apellido = new DevExpress.XtraEditors.TextEdit();
            this.lbl_NombreDeUsuario = new DevExpress.XtraEditors.LabelControl();
            this.txt_NombreDeUsuario = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Contrasena = new DevExpress.XtraEditors.LabelControl();
            this.txt_Contrasena = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ConfirmarContrasena = new DevExpress.XtraEditors.LabelControl();
            this.txt_ConfirmarContrasena = new DevExpress.XtraEditors.TextEdit();
            this.btn_Aceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Existente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Recepcionista.Properties)).BeginInit();
            this.groupBox_Nuevo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Nombre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Apellido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NombreDeUsuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Contrasena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ConfirmarContrasena.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEdit_Existente
            // 
            this.checkEdit_Existente.Location = new System.Drawing.Point(12, 12);
            this.checkEdit_Existente.Name = "checkEdit_Existente";
            this.checkEdit_Existente.Properties.Caption = "Asignar un asistente ya registrado en el sistema.";
            this.checkEdit_Existente.Size = new System.Drawing.Size(370, 19);
            this.checkEdit_Existente.TabIndex = 0;
            this.checkEdit_Existente.CheckedChanged += new System.EventHandler(this.CheckEditExistenteCheckedChanged);
            // 
            // lookUpEdit_Recepcionista
            // 
            this.lookUpEdit_Recepcionista.Enabled = false;
            this.lookUpEdit_Recepcionista.Location = new System.Drawing.Point(30, 37);
            this.lookUpEdit_Recepcionista.Name = "lookUpEdit_Recepcionista";
            this.lookUpEdit_Recepcionista.Properties.NullText = "";
            this.lookUpEdit_Recepcionista.Properties.ShowFooter = false;
            this.lookUpEdit_Recepcionista.Properties.ShowHeader = false;
            this.lookUpEdit_Recepcionista.Size = new System.Drawing.Size(350, 20);
            this.lookUpEdit_Recepcionista.TabIndex = 1;
            // 
            // groupBox_Nuevo
            // 
            this.groupBox_Nuevo.Controls.Add(this.lbl_Nombre);
            this.groupBox_Nuevo.Controls.Add(this.txt_Nombre);
            this.groupBox_Nuevo.Controls.Add(this.lbl_Apellido);
            this.groupBox_Nuevo.Controls.Add(this.txt_Apellido);
            this.groupBox_Nuevo.Controls.Add(this.lbl_NombreDeUsuario);
            this.groupBox_Nuevo.Controls.Add(this.txt_NombreDeUsuario);
            this.groupBox_Nuevo.Controls.Add(this.lbl_Contrasena);
            this.groupBox_Nuevo.Controls.Add(this.txt_Contrasena);
            this.groupBox_Nuevo.Controls.Add(this.lbl_ConfirmarContrasena);
            this.groupBox_Nuevo.Controls.Add(this.txt_ConfirmarContrasena);
            this.groupBox_Nuevo.Location = new System.Drawing.Point(12, 68);
            this.groupBox_Nuevo.Name = "groupBox_Nuevo";
            this.groupBox_Nuevo.Size = new System.Drawing.Size(370, 160);
            this.groupBox_Nuevo.TabIndex = 2;
            this.groupBox_Nuevo.TabStop = false;
            this.groupBox_Nuevo.Text = "Nuevo Asistente";
            // 
            // lbl_Nombre
            // 
            this.lbl_Nombre.Location = new System.Drawing.Point(15, 23);
            this.lbl_Nombre.Name = "lbl_Nombre";
            this.lbl_Nombre.Size = new System.Drawing.Size(120, 13);
            this.lbl_Nombre.TabIndex = 0;
            this.lbl_Nombre.Text = "Nombre:";
            // 
            // txt_Nombre
            // 
            this.txt_Nombre.Location = new System.Drawing.Point(140, 20);
            this.txt_Nombre.Name = "txt_Nombre";
            this.txt_Nombre.Properties.MaxLength = 100;
            this.txt_Nombre.Size = new System.Drawing.Size(220, 20);
            this.txt_Nombre.TabIndex = 1;
            // 
            // lbl_Apellido
            // 
            this.lbl_Apellido.Location = new System.Drawing.Point(15, 49);
            this.lbl_Apellido.Name = "lbl_Apellido";
            this.lbl_Apellido.Size = new System.Drawing.Size(120, 13);
            this.lbl_Apellido.TabIndex = 2;
            this.lbl_Apellido.Text = "Apellido Paterno:";
            // 
            // txt_Apellido
            // 
            this.txt_Apellido.Location = new System.Drawing.Point(140, 46);
            this.txt_Apellido.Name = "txt_Apellido";
            this.txt_Apellido.Properties.MaxLength = 100;
            this.txt_Apellido.Size = new System.Drawing.Size(220, 20);
            this.txt_Apellido.TabIndex = 3;
            // 
            // lbl_NombreDeUsuario
            // 
            this.lbl_NombreDeUsuario.Location = new System.Drawing.Point(15, 75);
            this.lbl_NombreDeUsuario.Name = "lbl_NombreDeUsuario";
            this.lbl_NombreDeUsuario.Size = new System.Drawing.Size(120, 13);
            this.lbl_NombreDeUsuario.TabIndex = 4;
            this.lbl_NombreDeUsuario.Text = "Nombre de Usuario:";
            // 
            // txt_NombreDeUsuario
            // 
            this.txt_NombreDeUsuario.Location = new System.Drawing.Point(140, 72);
            this.txt_NombreDeUsuario.Name = "txt_NombreDeUsuario";
            this.txt_NombreDeUsuario.Properties.MaxLength = 100;
            this.txt_NombreDeUsuario.Size = new System.Drawing.Size(220, 20);
            this.txt_NombreDeUsuario.TabIndex = 5;
            // 
            // lbl_Contrasena
            // 
            this.lbl_Contrasena.Location = new System.Drawing.Point(15, 101);
            this.lbl_Contrasena.Name = "lbl_Contrasena";
            this.lbl_Contrasena.Size = new System.Drawing.Size(120, 13);
            this.lbl_Contrasena.TabIndex = 6;
            this.lbl_Contrasena.Text = "Contraseña:";
            // 
            // txt_Contrasena
            // 
            this.txt_Contrasena.Location = new System.Drawing.Point(140, 98);
            this.txt_Contrasena.Name = "txt_Contrasena";
            this.txt_Contrasena.Properties.PasswordChar = '*';
            this.txt_Contrasena.Properties.MaxLength = 100;
            this.txt_Contrasena.Size = new System.Drawing.Size(220, 20);
            this.txt_Contrasena.TabIndex = 7;
            // 
            // lbl_ConfirmarContrasena
            // 
            this.lbl_ConfirmarContrasena.Location = new System.Drawing.Point(15, 127);
            this.lbl_ConfirmarContrasena.Name = "lbl_ConfirmarContrasena";
            this.lbl_ConfirmarContrasena.Size = new System.Drawing.Size(120, 13);
            this.lbl_ConfirmarContrasena.TabIndex = 8;
            this.lbl_ConfirmarContrasena.Text = "Confirmar Contraseña:";
            // 
            // txt_ConfirmarContrasena
            // 
            this.txt_ConfirmarContrasena.Location = new System.Drawing.Point(140, 124);
            this.txt_ConfirmarContrasena.Name = "txt_ConfirmarContrasena";
            this.txt_ConfirmarContrasena.Properties.PasswordChar = '*';
            this.txt_ConfirmarContrasena.Properties.MaxLength = 100;
            this.txt_ConfirmarContrasena.Size = new System.Drawing.Size(220, 20);
            this.txt_ConfirmarContrasena.TabIndex = 9;
            // 
            // btn_Aceptar
            // 
            this.btn_Aceptar.ImageOptions.Image = global::CV.Interface.Properties.Resources.dialog_ok_icon_16;
            this.btn_Aceptar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btn_Aceptar.Location = new System.Drawing.Point(176, 238);
            this.btn_Aceptar.Name = "btn_Aceptar";
            this.btn_Aceptar.Size = new System.Drawing.Size(100, 30);
            this.btn_Aceptar.TabIndex = 3;
            this.btn_Aceptar.Text = "Aceptar";
            this.btn_Aceptar.Click += new System.EventHandler(this.BtnAceptarClick);
            // 
            // btn_Cancelar
            // 
            this.btn_Cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancelar.Location = new System.Drawing.Point(282, 238);
            this.btn_Cancelar.Name = "btn_Cancelar";
            this.btn_Cancelar.Size = new System.Drawing.Size(100, 30);
            this.btn_Cancelar.TabIndex = 4;
            this.btn_Cancelar.Text = "Cancelar";
            // 
            // FrmRecepcionistaAgregar
            // 
            this.AcceptButton = this.btn_Aceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancelar;
            this.ClientSize = new System.Drawing.Size(394, 280);
            this.Controls.Add(this.checkEdit_Existente);
            this.Controls.Add(this.lookUpEdit_Recepcionista);
            this.Controls.Add(this.groupBox_Nuevo);
            this.Controls.Add(this.btn_Aceptar);
            this.Controls.Add(this.btn_Cancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRecepcionistaAgregar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Agregar Asistente";
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Existente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Recepcionista.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Nombre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Apellido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NombreDeUsuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Contrasena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ConfirmarContrasena.Properties)).EndInit();
            this.groupBox_Nuevo.ResumeLayout(false);
            this.groupBox_Nuevo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit checkEdit_Existente;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit_Recepcionista;
        private System.Windows.Forms.GroupBox groupBox_Nuevo;
        private DevExpress.XtraEditors.LabelControl lbl_Nombre;
        private DevExpress.XtraEditors.TextEdit txt_Nombre;
        private DevExpress.XtraEditors.LabelControl lbl_Apellido;
        private DevExpress.XtraEditors.TextEdit txt_Apellido;
        private DevExpress.XtraEditors.LabelControl lbl_NombreDeUsuario;
        private DevExpress.XtraEditors.TextEdit txt_NombreDeUsuario;
        private DevExpress.XtraEditors.LabelControl lbl_Contrasena;
        private DevExpress.XtraEditors.TextEdit txt_Contrasena;
        private DevExpress.XtraEditors.LabelControl lbl_ConfirmarContrasena;
        private DevExpress.XtraEditors.TextEdit txt_ConfirmarContrasena;
        private DevExpress.XtraEditors.SimpleButton btn_Aceptar;
        private DevExpress.XtraEditors.SimpleButton btn_Cancelar;
    }
}
