/*
 * A médico's view of one of his assistants: the assistant's names, phones, email and a new
 * password when one is typed, and the modules the médico grants him (TBL_MODULO_ACCESO). Modules
 * move between the denied and the granted list; RecepcionistaSave writes the assistant and
 * replaces the grants of this médico with the granted list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Interface.Properties;
using CV.Services;
using DevExpress.XtraEditors;

namespace CV.Interface.Controls.Recepcionista
{
    public partial class CtrlRecepcionistaPerfilMedico : XtraUserControl
    {
        #region Atributos

        /// <summary>
        /// Set by CtrlRecepcionistaPerfilMedicoInit. While it or _recepcionista is null, the
        /// control is disabled and RecepcionistaSave returns false.
        /// </summary>
        private Medico _medico;
        private Core.Entities.Recepcionista _recepcionista;
        /// <summary>
        /// Working copy of the granted modules. Mover changes it in memory, and RecepcionistaSave
        /// writes exactly these rows. LoadModulos replaces it with a fresh list.
        /// </summary>
        private List<Modulo> _modulosPermitidos = new List<Modulo>();
        private List<Modulo> _modulosNegados = new List<Modulo>();
        /// <summary>
        /// True while LoadData fills the editors, so EditorEditValueChanged does not count that
        /// filling as a user edit.
        /// </summary>
        private bool _loading;

        #endregion

        #region Propiedades

        /// <summary>
        /// Set to true by edits and by moving modules, and set to false after a successful save.
        /// </summary>
        public bool GlobalModifiedData { get; set; }

        #endregion

        #region Inicializar

        public CtrlRecepcionistaPerfilMedico()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new assistant starts as modified, so closing the form asks to save his grants.
        /// </summary>
        public void CtrlRecepcionistaPerfilMedicoInit(Medico medico, Core.Entities.Recepcionista recepcionista, bool isNew)
        {
            _medico = medico;
            _recepcionista = recepcionista;
            if (_medico == null || _recepcionista == null)
            {
                Enabled = false;
                return;
            }

            LoadData();
            LoadModulos();

            // Assigned after both loads, so nothing the loads trigger can leave the flag set for
            // an existing assistant.
            GlobalModifiedData = isNew;
        }

        #endregion

        #region Metodos

        private void LoadData()
        {
            _loading = true;

            txt_Nombre.Text = _recepcionista.Nombre;
            txt_Apellido.Text = _recepcionista.Apellido;
            txt_SegundoApellido.Text = _recepcionista.SegundoApellido;
            txt_TelefonoDomicilio.Text = _recepcionista.TelefonoDomicilio;
            txt_TelefonoMovil.Text = _recepcionista.TelefonoMovil;
            txt_Email.Text = _recepcionista.Email;
            txt_NombreDeUsuario.Text = _recepcionista.NombreDeUsuario;
            // The password boxes always start empty, so an untouched form saves an empty
            // Contrasena.
            txt_Contrasena.Text = string.Empty;
            txt_ConfirmarContrasena.Text = string.Empty;

            _loading = false;
        }

        private void LoadModulos()
        {
            var moduloService = new ModuloService();
            // Both lists are queried for this assistant's Id and this médico's MedicoId. ToList
            // gives mutable lists that Mover can edit.
            _modulosPermitidos = moduloService.GetModuloAcceso(_recepcionista.Id, _medico.MedicoId).ToList();
            _modulosNegados = moduloService.GetModuloAccesoNegado(_recepcionista.Id, _medico.MedicoId).ToList();
            BindModulos();
        }

        private void BindModulos()
        {
            BindLista(listBoxControl_ModulosNegados, _modulosNegados);
            BindLista(listBoxControl_ModulosPermitidos, _modulosPermitidos);
        }

        private static void BindLista(ListBoxControl listBox, List<Modulo> modulos)
        {
            // Clears the old binding before the list box is given its new list.
            listBox.DataSource = null;
            // The list box shows a copy sorted by Nombre, while the backing list keeps its own
            // order. The items are the same Modulo objects, so Mover can remove the selected one
            // from the backing list.
            listBox.DataSource = modulos.OrderBy(x => x.Nombre).ToList();
            listBox.DisplayMember = "Nombre";
            listBox.ValueMember = "Id";
        }

        private void Mover(ListBoxControl origen, List<Modulo> listaOrigen, List<Modulo> listaDestino)
        {
            // With no selected item, nothing moves and the modified flag is left as it was.
            var modulo = origen.SelectedItem as Modulo;
            if (modulo == null)
                return;

            listaOrigen.Remove(modulo);
            listaDestino.Add(modulo);
            // Both list boxes are rebound because both backing lists changed.
            BindModulos();
            GlobalModifiedData = true;
        }

        private bool ValidateData()
        {
            string mensaje = null;

            // Only the first failing rule is reported. For example, Nombre "  " fails on the name
            // check before the passwords are compared. Two empty password boxes pass.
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
        /// Saves the assistant and his grants for this médico: the earlier grants are removed and
        /// one row is added per granted module.
        /// </summary>
        public bool RecepcionistaSave()
        {
            // Validation runs only when both entities are present, and it shows its own warning
            // before the method returns false.
            if (_medico == null || _recepcionista == null || !ValidateData())
                return false;

            // Names are trimmed, while phones and email are stored as typed.
            _recepcionista.Nombre = txt_Nombre.Text.Trim();
            _recepcionista.Apellido = txt_Apellido.Text.Trim();
            _recepcionista.SegundoApellido = txt_SegundoApellido.Text.Trim();
            _recepcionista.TelefonoDomicilio = txt_TelefonoDomicilio.Text;
            _recepcionista.TelefonoMovil = txt_TelefonoMovil.Text;
            _recepcionista.Email = txt_Email.Text;
            // An empty Contrasena keeps the stored password.
            _recepcionista.Contrasena = txt_Contrasena.Text;

            var recepcionistaService = new RecepcionistaService();
            recepcionistaService.Save(_recepcionista);

            var moduloAccesoService = new ModuloAccesoService();
            // All earlier grants for this assistant and médico are removed first, so an empty
            // granted list leaves him with none. For example, 3 granted modules cause one
            // RemoveAll and then 3 Save calls.
            moduloAccesoService.RemoveAll(_recepcionista.Id, _medico.MedicoId);
            foreach (var modulo in _modulosPermitidos)
            {
                moduloAccesoService.Save(new ModuloAcceso { Usuario = _recepcionista, Modulo = modulo, Medico = _medico });
            }

            // The assistant is re-read by RecepcionistaId, and then the editors and both lists are
            // refilled from stored data, which clears the password boxes again.
            _recepcionista = recepcionistaService.Get(_recepcionista.RecepcionistaId);
            LoadData();
            LoadModulos();
            GlobalModifiedData = false;

            return true;
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Changes made while LoadData is running are ignored.
        /// </summary>
        private void EditorEditValueChanged(object sender, EventArgs e)
        {
            if (!_loading)
                GlobalModifiedData = true;
        }

        private void BtnPermitirClick(object sender, EventArgs e)
        {
            // Moves the selected denied module into the granted list.
            Mover(listBoxControl_ModulosNegados, _modulosNegados, _modulosPermitidos);
        }

        private void BtnNegarClick(object sender, EventArgs e)
        {
            // Moves the selected granted module into the denied list.
            Mover(listBoxControl_ModulosPermitidos, _modulosPermitidos, _modulosNegados);
        }

        #endregion
    }
}
