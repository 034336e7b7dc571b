/*
 * The assistant's own profile: names, address, phones, email and notes, and a new password when
 * one is typed. RecepcionistaSave writes it through RecepcionistaService (which saves the user
 * too) and reloads it; GlobalModifiedData tells the form whether there is something unsaved.
 */
using System;
using System.Windows.Forms;
using CV.Interface.Properties;
using CV.Services;
using DevExpress.XtraEditors;

namespace CV.Interface.Controls.Recepcionista
{
    public partial class CtrlRecepcionistaPerfil : XtraUserControl
    {
        #region Atributos

        /// <summary>
        /// The assistant being edited. It is set by CtrlRecepcionistaPerfilInit and replaced by the
        /// copy reloaded after each save. While it is null, RecepcionistaSave returns false.
        /// </summary>
        private Core.Entities.Recepcionista _recepcionista;
        /// <summary>
        /// True only while LoadData fills the editors, so value changes raised by that filling do
        /// not count as user edits.
        /// </summary>
        private bool _loading;

        #endregion

        #region Propiedades

        /// <summary>
        /// Set to true by EditorEditValueChanged on a user edit. LoadData clears it, both on init
        /// and after a successful save.
        /// </summary>
        public bool GlobalModifiedData { get; set; }

        #endregion

        #region Inicializar

        public CtrlRecepcionistaPerfil()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before RecepcionistaSave. It replaces any earlier assistant, even when the new
        /// one is null.
        /// </summary>
        public void CtrlRecepcionistaPerfilInit(Core.Entities.Recepcionista recepcionista)
        {
            _recepcionista = recepcionista;
            if (_recepcionista == null)
            {
                // With no assistant the whole control is disabled, so nothing can be typed that
                // could not be saved.
                Enabled = false;
                return;
            }

            LoadData();
        }

        #endregion

        #region Metodos

        private void LoadData()
        {
            // Must be raised before any editor is set and lowered only after the last one.
            // Otherwise loading would mark the data as modified.
            _loading = true;

            txt_Nombre.Text = _recepcionista.Nombre;
            txt_SegundoNombre.Text = _recepcionista.SegundoNombre;
            txt_Apellido.Text = _recepcionista.Apellido;
            txt_SegundoApellido.Text = _recepcionista.SegundoApellido;
            txt_Email.Text = _recepcionista.Email;
            txt_NombreDeUsuario.Text = _recepcionista.NombreDeUsuario;
            // The password boxes always start empty, also after a save, so a typed password never
            // stays on screen or is sent again.
            txt_Contrasena.Text = string.Empty;
            txt_ConfirmarContrasena.Text = string.Empty;
            txt_Direccion.Text = _recepcionista.Direccion;
            txt_Colonia.Text = _recepcionista.Colonia;
            txt_Delegacion.Text = _recepcionista.Delegacion;
            txt_Ciudad.Text = _recepcionista.Ciudad;
            txt_Estado.Text = _recepcionista.Estado;
            txt_CodigoPostal.Text = _recepcionista.CodigoPostal;
            txt_TelefonoDomicilio.Text = _recepcionista.TelefonoDomicilio;
            txt_TelefonoOficina.Text = _recepcionista.TelefonoOficina;
            txt_TelefonoMovil.Text = _recepcionista.TelefonoMovil;
            txt_TelefonoExtra.Text = _recepcionista.TelefonoExtra;
            memoEdit_Notas.Text = _recepcionista.Notas;

            _loading = false;
            GlobalModifiedData = false;
        }

        private bool ValidateData()
        {
            string mensaje = null;

            // Whitespace-only counts as missing, so "  " fails. The name check runs first, so only
            // one message is shown even if the passwords also differ.
            if (string.IsNullOrWhiteSpace(txt_Nombre.Text) || string.IsNullOrWhiteSpace(txt_Apellido.Text))
                mensaje = "El nombre y el apellido paterno son necesarios.";
            else if (txt_Contrasena.Text != txt_ConfirmarContrasena.Text)
                mensaje = "La contraseña y su confirmación no coinciden.";

            if (mensaje == null)
                return true;

            XtraMessageBox.Show(mensaje, Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// False when there is no assistant or the data is not valid; errors of the service are
        /// left to the form.
        /// </summary>
        public bool RecepcionistaSave()
        {
            // ValidateData runs before anything is copied, so a rejected save leaves the entity
            // unchanged.
            if (_recepcionista == null || !ValidateData())
                return false;

            // Only the four name parts are trimmed: "  Ana " is stored as "Ana". The other fields
            // are stored as typed.
            _recepcionista.Nombre = txt_Nombre.Text.Trim();
            _recepcionista.SegundoNombre = txt_SegundoNombre.Text.Trim();
            _recepcionista.Apellido = txt_Apellido.Text.Trim();
            _recepcionista.SegundoApellido = txt_SegundoApellido.Text.Trim();
            _recepcionista.Email = txt_Email.Text;
            _recepcionista.Direccion = txt_Direccion.Text;
            _recepcionista.Colonia = txt_Colonia.Text;
            _recepcionista.Delegacion = txt_Delegacion.Text;
            _recepcionista.Ciudad = txt_Ciudad.Text;
            _recepcionista.Estado = txt_Estado.Text;
            _recepcionista.CodigoPostal = txt_CodigoPostal.Text;
            _recepcionista.TelefonoDomicilio = txt_TelefonoDomicilio.Text;
            _recepcionista.TelefonoOficina = txt_TelefonoOficina.Text;
            _recepcionista.TelefonoMovil = txt_TelefonoMovil.Text;
            _recepcionista.TelefonoExtra = txt_TelefonoExtra.Text;
            _recepcionista.Notas = memoEdit_Notas.Text;
            // An empty Contrasena keeps the stored password.
            _recepcionista.Contrasena = txt_Contrasena.Text;

            var recepcionistaService = new RecepcionistaService();
            recepcionistaService.Save(_recepcionista);
            // After saving, the entity is fetched again by its id, so the control holds what the
            // service stored rather than the edited object. If Save throws, the edited values stay
            // in _recepcionista and nothing is reloaded.
            _recepcionista = recepcionistaService.Get(_recepcionista.RecepcionistaId);
            // Refills the editors from the stored copy and resets GlobalModifiedData to false.
            LoadData();

            return true;
        }

        #endregion

        #region Eventos

        private void EditorEditValueChanged(object sender, EventArgs e)
        {
            // Edits made while LoadData runs are ignored. Any other change flags unsaved data
            // until the next load.
            if (!_loading)
                GlobalModifiedData = true;
        }

        #endregion
    }
}
