/*
 * Creates the first administrator, who is the office's médico. FrmLogin shows it when no
 * Administrador user exists. Aceptar checks the name, the password length (PasswordValidatorHelper),
 * its confirmation and the médico's Nombre and Apellido, saves an Administrador Medico of the
 * consultorio the schema seeds through MedicoService (UsuarioService stores only the password hash)
 * and closes with OK; Cancelar closes with Abort, which makes FrmLogin end the program.
 */
using System;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Interface.Services;
using CV.Services;
using CV.Services.Helpers;
using DevExpress.XtraEditors;

namespace CV.Interface.Wizards
{
    public partial class FrmUsuarioNew : XtraForm
    {
        public FrmUsuarioNew()
        {
            InitializeComponent();
            Icon = BrandingService.Icon;
        }

        /// <summary>
        /// The administrator (the médico) created here; null until Aceptar saves it.
        /// </summary>
        public Usuario Usuario { get; private set; }

        private void BtnAceptarClick(object sender, EventArgs e)
        {
            var nombreDeUsuario = txt_NombreDeUsuario.Text.Trim();
            var contrasena = txt_Contrasena.Text;

            if (string.IsNullOrEmpty(nombreDeUsuario))
            {
                ShowError("Escriba el nombre de usuario");
                return;
            }

            string message;
            if (!PasswordValidatorHelper.HasValidLength(contrasena, out message))
            {
                ShowError(message);
                return;
            }

            if (contrasena != txt_ConfirmarContrasena.Text)
            {
                ShowError("La contraseña y su confirmación no coinciden");
                return;
            }

            if (string.IsNullOrEmpty(txt_Nombre.Text.Trim()) || string.IsNullOrEmpty(txt_Apellido.Text.Trim()))
            {
                ShowError("Escriba el nombre y el apellido del médico");
                return;
            }

            try
            {
                var service = new MedicoService();
                Usuario = service.Save(new Medico
                {
                    NombreDeUsuario = nombreDeUsuario,
                    Contrasena = contrasena,
                    UsuarioTipo = UsuarioTipo.Administrador,
                    Nombre = txt_Nombre.Text.Trim(),
                    Apellido = txt_Apellido.Text.Trim(),
                    // El consultorio que crea el esquema de la base de datos.
                    ConsultorioId = 1
                });
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Un error se ha producido al crear el usuario administrador.\n\n{0}", ex.Message),
                    Properties.Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnCancelarClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
        }

        private void ShowError(string message)
        {
            lbl_ErrorMessage.Text = message;
            lbl_ErrorMessage.Visible = true;
        }

        private void TxtEditValueChanged(object sender, EventArgs e)
        {
            lbl_ErrorMessage.Visible = false;
        }
    }
}
