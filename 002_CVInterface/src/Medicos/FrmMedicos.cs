/*
 * The médico's own profile (Mi Perfil): loads the médico of the user in session, shows his data,
 * and saves it through MedicoService, which also saves his user (a new password only when one is
 * typed). Closing with unsaved changes asks whether to save first.
 */
using System;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Interface.Properties;
using CV.Interface.Services;
using CV.Services;
using DevExpress.XtraEditors;

namespace CV.Interface.Medicos
{
    public partial class FrmMedicos : XtraForm
    {
        #region Atributos

        /// <summary>
        /// The médico shown and saved by the form. It stays null when the session user has none,
        /// which disables the panel and the save button.
        /// </summary>
        private Medico _medico;
        /// <summary>
        /// Set by any edit after the last load or save. FrmMedicosFormClosing reads it to decide
        /// whether to ask before closing; LoadData clears it.
        /// </summary>
        private bool _globalModifiedData;
        /// <summary>
        /// Raised while LoadData writes into the editors so that those writes are not counted as
        /// user edits.
        /// </summary>
        private bool _loading;

        #endregion

        #region Constructor

        public FrmMedicos(int usuarioId)
        {
            InitializeComponent();
            BrandUi();

            try
            {
                LoadForm(usuarioId);
            }
            catch (Exception ex)
            {
                // A load failure is only reported. The form still opens, with whatever was filled
                // before the exception.
                XtraMessageBox.Show(string.Format("Un error se ha producido al cargar el módulo 'Mi Perfil'.\n\n{0}", ex.Message), Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Metodos

        private void LoadForm(int usuarioId)
        {
            var medicoService = new MedicoService();
            _medico = medicoService.GetByUsuarioId(usuarioId);

            // With no médico for this user, the profile cannot be edited or saved, and
            // MiPerfilSave also returns false because _medico is null.
            if (_medico == null)
            {
                panelControl_Perfil.Enabled = false;
                barButtonItem_Save.Enabled = false;
                return;
            }

            LoadData();
        }

        private void LoadData()
        {
            _loading = true;

            txt_MedicoNo.Text = _medico.MedicoNo;
            txt_Nombre.Text = _medico.Nombre;
            txt_SegundoNombre.Text = _medico.SegundoNombre;
            txt_Apellido.Text = _medico.Apellido;
            txt_SegundoApellido.Text = _medico.SegundoApellido;
            txt_Especialidad.Text = _medico.Especialidad;
            txt_CedulaProfesional.Text = _medico.CedulaProfesional;
            txt_Email.Text = _medico.Email;
            txt_NombreDeUsuario.Text = _medico.NombreDeUsuario;
            // The password boxes always start empty, so a save made without typing in them sends
            // an empty Contrasena.
            txt_Contrasena.Text = string.Empty;
            txt_ConfirmarContrasena.Text = string.Empty;
            txt_Direccion.Text = _medico.Direccion;
            txt_Ciudad.Text = _medico.Ciudad;
            txt_Estado.Text = _medico.Estado;
            txt_CodigoPostal.Text = _medico.CodigoPostal;
            txt_TelefonoOficina.Text = _medico.TelefonoOficina;
            txt_TelefonoDomicilio.Text = _medico.TelefonoDomicilio;
            txt_TelefonoMovil.Text = _medico.TelefonoMovil;
            txt_TelefonoExtra.Text = _medico.TelefonoExtra;
            memoEdit_Notas.Text = _medico.Notas;

            _loading = false;
            // The flag is cleared after loading so that the freshly loaded values are never
            // treated as unsaved changes.
            _globalModifiedData = false;
        }

        private bool ValidateData()
        {
            var medicoService = new MedicoService();
            string mensaje = null;

            // Checks run in order and only the first failing one is reported. A blank médico
            // number skips the uniqueness check.
            if (string.IsNullOrWhiteSpace(txt_Nombre.Text) || string.IsNullOrWhiteSpace(txt_Apellido.Text))
            {
                mensaje = "El nombre y el apellido paterno son necesarios.";
            }
            else if (!string.IsNullOrWhiteSpace(txt_MedicoNo.Text) && medicoService.MedicoNoExists(txt_MedicoNo.Text.Trim(), _medico.MedicoId))
            {
                mensaje = string.Format("El número de médico \"{0}\" ya está asignado a otro médico.", txt_MedicoNo.Text.Trim());
            }
            else if (txt_Contrasena.Text != txt_ConfirmarContrasena.Text)
            {
                mensaje = "La contraseña y su confirmación no coinciden.";
            }

            if (mensaje == null)
                return true;

            XtraMessageBox.Show(mensaje, Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private bool MiPerfilSave()
        {
            // Validation runs before any editor value is copied, so a rejected save leaves _medico
            // untouched.
            if (_medico == null || !ValidateData())
                return false;

            try
            {
                // Only the number and the name parts are trimmed; every other field is stored
                // exactly as typed.
                _medico.MedicoNo = txt_MedicoNo.Text.Trim();
                _medico.Nombre = txt_Nombre.Text.Trim();
                _medico.SegundoNombre = txt_SegundoNombre.Text.Trim();
                _medico.Apellido = txt_Apellido.Text.Trim();
                _medico.SegundoApellido = txt_SegundoApellido.Text.Trim();
                _medico.Especialidad = txt_Especialidad.Text;
                _medico.CedulaProfesional = txt_CedulaProfesional.Text;
                _medico.Email = txt_Email.Text;
                _medico.Direccion = txt_Direccion.Text;
                _medico.Ciudad = txt_Ciudad.Text;
                _medico.Estado = txt_Estado.Text;
                _medico.CodigoPostal = txt_CodigoPostal.Text;
                _medico.TelefonoOficina = txt_TelefonoOficina.Text;
                _medico.TelefonoDomicilio = txt_TelefonoDomicilio.Text;
                _medico.TelefonoMovil = txt_TelefonoMovil.Text;
                _medico.TelefonoExtra = txt_TelefonoExtra.Text;
                _medico.Notas = memoEdit_Notas.Text;
                // An empty Contrasena keeps the stored password.
                _medico.Contrasena = txt_Contrasena.Text;

                var medicoService = new MedicoService();
                medicoService.Save(_medico);
                // Reloading the médico and calling LoadData refills the editors from what the
                // service returns. This empties the password boxes and clears the modified flag,
                // so closing afterwards does not prompt.
                _medico = medicoService.GetByUsuarioId(_medico.Id);
                LoadData();

                XtraMessageBox.Show("Los cambios fueron guardados exitosamente.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format("Un error se ha producido al guardar el perfil.\n\n{0}", ex.Message), Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void BrandUi()
        {
            Icon = BrandingService.Icon;
        }

        #endregion

        #region Eventos

        private void EditorEditValueChanged(object sender, EventArgs e)
        {
            // While LoadData is running, its own writes leave the flag unchanged.
            if (!_loading)
                _globalModifiedData = true;
        }

        private void BarButtonItemSaveItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MiPerfilSave();
        }

        private void BarButtonItemCloseItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void FrmMedicosFormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_globalModifiedData)
                return;

            // Yes saves, No closes and discards the edits, and Cancel keeps the form open.
            var result = XtraMessageBox.Show(Resources.DeseaGuardarCambios, Resources.MensajeDelSistema, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (result != DialogResult.Yes) return;

            // The close is always cancelled first, because saving may fail. On success, Close runs
            // again, and this second FormClosing returns early since LoadData cleared the flag. On
            // failure, the form stays open with the edits in place.
            e.Cancel = true;
            if (MiPerfilSave())
            {
                Close();
            }
        }

        #endregion
    }
}
