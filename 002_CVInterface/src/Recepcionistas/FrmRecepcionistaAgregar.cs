/*
 * Adds an assistant to the médico: either a new one (a Recepcionista user created with the
 * given name, user name and password) or one already registered for another médico. Either way
 * the assistant gets access to the médico's expedientes (TBL_PACIENTE_ACCESO), which is what puts
 * him in the médico's "Mis Asistentes". SelectedRecepcionistaId is the assistant's
 * RECEPCIONISTAID after Aceptar; the caller then opens his profile to grant modules.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Interface.Properties;
using CV.Interface.Services;
using CV.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CV.Interface.Recepcionistas
{
    public partial class FrmRecepcionistaAgregar : XtraForm
    {
        #region Atributos

        /// <summary>
        /// The MedicoId of this médico filters the lookup and receives the new access, and its
        /// ConsultorioId is given to a newly created assistant.
        /// </summary>
        private readonly Medico _medico;

        #endregion

        #region Propiedades

        /// <summary>
        /// Stays 0 unless Aceptar completes without error; it is set just before DialogResult
        /// becomes OK.
        /// </summary>
        public int SelectedRecepcionistaId { get; private set; }

        #endregion

        #region Inicializar

        public FrmRecepcionistaAgregar(Medico medico)
        {
            InitializeComponent();
            BrandUi();

            _medico = medico;

            // If loading fails, only an error box is shown and the form still opens, with the
            // lookup possibly left without data.
            try
            {
                LoadRecepcionistas();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format("Un error se ha producido al cargar los asistentes.\n\n{0}", ex.Message), Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// The assistants registered in the system that this médico does not have yet.
        /// </summary>
        private void LoadRecepcionistas()
        {
            var medicoService = new MedicoService();
            // Ids of assistants already linked to this médico, read from the "TABLE" table of the
            // returned DataSet, so they can be left out of the choices.
            var asignados = medicoService.GetRecepcionistaLista(_medico.MedicoId).Tables["TABLE"].Rows
                .Cast<DataRow>()
                .Select(r => Convert.ToInt32(r["RECEPCIONISTAID"]))
                .ToList();

            // This table is built only for the lookup: RECEPCIONISTAID is the value and NOMBRE is
            // the shown text, formatted as name, surname and user name in parentheses.
            var table = new DataTable("TABLE");
            table.Columns.Add("RECEPCIONISTAID", typeof(int));
            table.Columns.Add("NOMBRE", typeof(string));

            var recepcionistaService = new RecepcionistaService();
            // Every assistant in the system whose RecepcionistaId is not in asignados gets exactly
            // one row.
            foreach (var recepcionista in recepcionistaService.Get().Where(r => !asignados.Contains(r.RecepcionistaId)))
            {
                table.Rows.Add(recepcionista.RecepcionistaId,
                    string.Format("{0} {1} ({2})", recepcionista.Nombre, recepcionista.Apellido, recepcionista.NombreDeUsuario));
            }

            lookUpEdit_Recepcionista.Properties.DataSource = table;
            lookUpEdit_Recepcionista.Properties.ValueMember = "RECEPCIONISTAID";
            lookUpEdit_Recepcionista.Properties.DisplayMember = "NOMBRE";
            // The column is added once, since this method is called only from the constructor.
            lookUpEdit_Recepcionista.Properties.Columns.Add(new LookUpColumnInfo("NOMBRE", 100, "NOMBRE"));

            // When no assistant is left to choose, the checkbox is disabled, so only the
            // new-assistant path can be used.
            checkEdit_Existente.Enabled = table.Rows.Count > 0;
        }

        private bool ValidateNuevo()
        {
            string mensaje = null;
            var nombreDeUsuario = txt_NombreDeUsuario.Text.Trim();

            // The checks run in order and only the first failing one is reported, so the user-name
            // lookup, which loads all users, runs only when everything else passed.
            if (string.IsNullOrWhiteSpace(txt_Nombre.Text) || string.IsNullOrWhiteSpace(txt_Apellido.Text))
                mensaje = "El nombre y el apellido paterno son necesarios.";
            else if (string.IsNullOrEmpty(nombreDeUsuario))
                mensaje = "El nombre de usuario es necesario.";
            else if (string.IsNullOrEmpty(txt_Contrasena.Text))
                mensaje = "La contraseña es necesaria.";
            else if (txt_Contrasena.Text != txt_ConfirmarContrasena.Text)
                mensaje = "La contraseña y su confirmación no coinciden.";
            else if (new UsuarioService().Get().Any(u => string.Equals(u.NombreDeUsuario, nombreDeUsuario, StringComparison.InvariantCultureIgnoreCase)))
                mensaje = string.Format("El nombre de usuario \"{0}\" ya existe.", nombreDeUsuario);

            if (mensaje == null)
                return true;

            XtraMessageBox.Show(mensaje, Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private Recepcionista CrearRecepcionista()
        {
            // Names and user name are trimmed but the password is kept as typed; each new
            // assistant gets Status 1 and the médico's ConsultorioId.
            var recepcionista = new Recepcionista
            {
                NombreDeUsuario = txt_NombreDeUsuario.Text.Trim(),
                Contrasena = txt_Contrasena.Text,
                UsuarioTipo = UsuarioTipo.Recepcionista,
                Status = 1,
                Nombre = txt_Nombre.Text.Trim(),
                Apellido = txt_Apellido.Text.Trim(),
                ConsultorioId = _medico.ConsultorioId
            };

            var recepcionistaService = new RecepcionistaService();
            // The caller uses the object returned by Save, not the one built here, for its Id and
            // RecepcionistaId.
            return recepcionistaService.Save(recepcionista);
        }

        private void BrandUi()
        {
            Icon = BrandingService.Icon;
        }

        #endregion

        #region Eventos

        private void CheckEditExistenteCheckedChanged(object sender, EventArgs e)
        {
            // Only one of the two paths is editable at a time, and the checkbox state also decides
            // which branch Aceptar takes.
            lookUpEdit_Recepcionista.Enabled = checkEdit_Existente.Checked;
            groupBox_Nuevo.Enabled = !checkEdit_Existente.Checked;
        }

        private void BtnAceptarClick(object sender, EventArgs e)
        {
            try
            {
                Recepcionista recepcionista;

                if (checkEdit_Existente.Checked)
                {
                    // A null EditValue means no row was picked in the lookup.
                    if (lookUpEdit_Recepcionista.EditValue == null)
                    {
                        XtraMessageBox.Show("Por favor seleccione un asistente.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // The lookup value is the RECEPCIONISTAID, so the assistant is reloaded by
                    // that id to obtain its user Id.
                    recepcionista = new RecepcionistaService().Get(Convert.ToInt32(lookUpEdit_Recepcionista.EditValue));
                }
                else
                {
                    if (!ValidateNuevo())
                        return;
                    recepcionista = CrearRecepcionista();
                }

                var usuarioService = new UsuarioService();
                // Access is granted with the user Id (recepcionista.Id), not the RecepcionistaId,
                // and is tied to this médico's MedicoId.
                usuarioService.AddUsuarioAcceso(recepcionista.Id, _medico.MedicoId);

                // The id is set only after access was saved, so a caller that sees OK always gets
                // a linked assistant.
                SelectedRecepcionistaId = recepcionista.RecepcionistaId;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception from loading, saving or granting access keeps the dialog open and
                // leaves SelectedRecepcionistaId as it was.
                XtraMessageBox.Show(string.Format("Un error se ha producido al agregar al asistente.\n\n{0}", ex.Message), Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
