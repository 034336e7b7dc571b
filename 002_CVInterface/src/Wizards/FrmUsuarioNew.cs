/*
 * Creates the first administrator. FrmLogin shows it when no Administrador user exists. Aceptar
 * checks the name, the password length (PasswordValidatorHelper) and its confirmation, saves an
 * Administrador user through UsuarioService (which stores only the password hash) and closes with
 * OK; Cancelar closes with Abort, which makes FrmLogin end the program.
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
        /// The administrator created here; null until Aceptar saves it.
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

            try
            {
                var service = new UsuarioService();
                Usuario = service.Save(new Usuario
                {
                    NombreDeUsuario = nombreDeUsuario,
                    Contrasena = contrasena,
                    UsuarioTipo = UsuarioTipo.Administrador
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
