/*
 * Shows one patient record for editing across two tabs and copies edits back into the same
 * Paciente object. CtrlPacientesInit stores the patient and the new-patient flag, then LoadData
 * fills the editors and the catalog dropdowns, then ValidatorsLoad attaches the record-number
 * rule. Change handlers set GlobalModifiedData so a host can tell the form was edited. Save writes
 * the editor values into the stored Paciente, clears the flag and returns that same instance; it
 * does not persist the patient itself. Photo actions write through PacienteService and redisplay
 * with LoadFoto, and each housing lookup pairs with a free-text box for "Otra" or unlisted values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Data.DataProvider;
using CV.Interface.Classes;
using CV.Interface.PopUps;
using CV.Interface.Validators;
using CV.Services;
using CV.Services.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using Listado = CV.Core.Enums.Listado;

namespace CV.Interface.Controls.Pacientes
{
    public sealed partial class CtrlPacientes : XtraUserControl
    {
        /// <summary>
        /// Dirty flag for the whole form. Change handlers set it to true, and loading values into
        /// the editors fires those handlers too. For that reason CtrlPacientesInit, LoadData and
        /// Save each reset it to false once they finish.
        /// </summary>
        public bool GlobalModifiedData = false;
        /// <summary>
        /// Patient being edited; it stays null until CtrlPacientesInit runs. LoadData, Save,
        /// UpdateUI and the photo and validator code all dereference it, so they must not run
        /// before initialization.
        /// </summary>
        private Paciente _paciente;
        private readonly PacienteService _pacienteService;
        /// <summary>
        /// When true, LoadData takes the city and state from configuration defaults instead of the
        /// patient, and may call Save to copy those defaults into the patient.
        /// </summary>
        private bool _isNewPaciente;
        private readonly ICvConfigurationService _cvConfigurationService;

        public CtrlPacientes()
        {
            InitializeComponent();
            // Clearing the parent look-and-feel means the control no longer inherits look-and-feel
            // settings from its container.
            LookAndFeel.ParentLookAndFeel = null;
            _pacienteService = new PacienteService();
            _cvConfigurationService = new CVConfigurationService();
        }

        /// <summary>
        /// Order matters here. Both fields must be set before LoadData reads them, ValidatorsLoad
        /// needs _paciente.Id, and the flag is reset last because the loading steps fire the change
        /// handlers.
        /// </summary>
        public void CtrlPacientesInit(Paciente paciente, bool isNewPaciente = false)
        {
            _isNewPaciente = isNewPaciente;
            _paciente = paciente;

            LoadData();
            ValidatorsLoad();
            GlobalModifiedData = false;
        }

        public void LoadData()
        {
            //Expediente
            txtEdit_ExpedienteNo.Text = _paciente.ExpedienteNo;
            txtEdit_Titulo.Text = _paciente.Titulo;
            txtEdit_Nombre.Text = _paciente.Nombre;
            txtEdit_SegundoNombre.Text = _paciente.SegundoNombre;
            txtEdit_Apellido.Text = _paciente.Apellido;
            txtEdit_SegundoApellido.Text = _paciente.SegundoApellido;
            memoEdit_Domicilio.Text = _paciente.Direccion;
            txtEdit_CodigoPostal.Text = _paciente.CodigoPostal;
            txtEdit_TelefonoDomicilio.Text = _paciente.TelefonoCasa;
            txtEdit_TelefonoOficina.Text = _paciente.TelefonoOficina;
            txtEdit_Email.Text = _paciente.Email;

            //Informacion Adicional
            txtEdit_NombrePadre.Text = _paciente.NombrePadre;
            txtEdit_NombreMadre.Text = _paciente.NombreMadre;
            txtEdit_NombrePareja.Text = _paciente.NombrePareja;
            txtEdit_EstadoCivil.Text = _paciente.EstadoCivil;
            txtEdit_Procedencia.Text = _paciente.Procedencia;
            txtEdit_Ocupacion.Text = _paciente.Ocupacion;
            txtEdit_Escolaridad.Text = _paciente.Escolaridad;
            memoEdit_Observaciones.Text = _paciente.Notas;
            txtEdit_SeguroSocial.Text = _paciente.SeguroSocial;

            //Obtener Catalogos
            LoadGeneroDropdown(_paciente.Genero);
            LoadMedicoDropdown(_paciente.MedicoId);
            string ciudad, estado;
            // A new patient takes the configured default city and state. A missing configuration
            // entry (null) becomes an empty string rather than null.
            if (_isNewPaciente)
            {
                var cvConfigCiudad = _cvConfigurationService.Get(ConfigCvCategoria.CiudadDefault);
                var cvConfigEstado = _cvConfigurationService.Get(ConfigCvCategoria.EstadoDefault);
                ciudad = cvConfigCiudad == null ? string.Empty : cvConfigCiudad.Valor;
                estado = cvConfigEstado == null ? string.Empty : cvConfigEstado.Valor;
            }
            else
            {
                ciudad = _paciente.Ciudad;
                estado = _paciente.Estado;
            }

            // The dropdown loaders fill their item lists before assigning the value, so a stored
            // value that is not in the list still shows as text.
            LoadCiudadDropdown(ciudad);
            LoadEstadoDropdown(estado);
            LoadEmpresaDropdown(_paciente.CompanyName);
            LoadViviendaDropdown(_paciente.Vivienda);
            LoadViviendaTipoDropdown(_paciente.ViviendaTipo);

            // For a new patient with at least one default, Save copies the defaulted city and
            // state into _paciente. Save reads every editor, and it runs before the age,
            // birthplace and birth-date editors below are filled. Whatever those editors hold at
            // that moment is therefore what ends up in _paciente for those fields.
            if (!string.IsNullOrEmpty(ciudad) || !string.IsNullOrEmpty(estado))
            {
                if (_isNewPaciente)
                    Save();
            }

            txtEdit_Edad.Text = _paciente.Edad;
            txtEdit_LugarDeNacimiento.Text = _paciente.LugarDeNacimiento;
            // The birth date is shown only when it differs from the sentinel default date.
            // Otherwise the date editor keeps its current content.
            if (!Functions.IsDefaultDate(_paciente.FechaDeNacimiento))
                dateEdit_FechaDeNacimiento.Text = _paciente.FechaDeNacimiento.ToShortDateString();

            LoadFoto();

            var medicoService = new MedicoService();

            // When the selected doctor's setting auto-generates record numbers, the field is
            // locked. Nothing in this control unlocks it again.
            if (medicoService.AutoGenerateExpedienteNo(_paciente.MedicoId)) { txtEdit_ExpedienteNo.Properties.ReadOnly = true; }
            
            ToggleAlegiasWarning();
            // Assigning all the values above fired the change handlers, so the flag is cleared
            // here.
            GlobalModifiedData = false;
        }

        public Paciente Save()
        {
            //
            //Datos del paciente
            //

            if (txtEdit_ExpedienteNo.Text != null)
                _paciente.ExpedienteNo = txtEdit_ExpedienteNo.Text;

            if (txtEdit_Titulo.Text != null)
                _paciente.Titulo = txtEdit_Titulo.Text;

            if (txtEdit_Nombre.Text != null)
                _paciente.Nombre = txtEdit_Nombre.Text;

            if (txtEdit_SegundoNombre.Text != null)
                _paciente.SegundoNombre = txtEdit_SegundoNombre.Text;

            if (txtEdit_Apellido.Text != null)
                _paciente.Apellido = txtEdit_Apellido.Text;

            if (txtEdit_SegundoApellido.Text != null)
                _paciente.SegundoApellido = txtEdit_SegundoApellido.Text;

            if (memoEdit_Domicilio.Text != null)
                _paciente.Direccion = memoEdit_Domicilio.Text;

            // City and state test EditValue but copy Text. The combo boxes accept free text that
            // is not in their item lists.
            if (txtEdit_Ciudad.EditValue != null)
                _paciente.Ciudad = txtEdit_Ciudad.Text;

            if (txtEdit_Estado.EditValue != null)
                _paciente.Estado = txtEdit_Estado.Text;

            if (txtEdit_CodigoPostal.Text != null)
                _paciente.CodigoPostal = txtEdit_CodigoPostal.Text;

            if (txtEdit_TelefonoDomicilio.Text != null)
                _paciente.TelefonoCasa = txtEdit_TelefonoDomicilio.Text;

            if (txtEdit_TelefonoOficina.Text != null)
                _paciente.TelefonoOficina = txtEdit_TelefonoOficina.Text;

            // Convert.ToDateTime parses the displayed text with the current culture. Empty or
            // unparsable text throws, and the catch stores the sentinel default date, which
            // LoadData later treats as "no date".
            if (dateEdit_FechaDeNacimiento.Text != null)
            {
                try
                {
                    _paciente.FechaDeNacimiento = Convert.ToDateTime(dateEdit_FechaDeNacimiento.Text);
                }
                catch
                {
                    _paciente.FechaDeNacimiento = DateTime.Parse(Functions.DefaultDate);
                }
            }

            if (txtEdit_LugarDeNacimiento.Text != null)
                _paciente.LugarDeNacimiento = txtEdit_LugarDeNacimiento.Text;

            // Keeps only the number from the age text. For "34 años" the first space is at index
            // 2, so the result is "34". With no space (IndexOf gives -1), or a leading space
            // (index 0), the cut is at Math.Min(3, length). So "105" stays "105", and " 5" becomes
            // " 5" and then "5" after Trim.
            if (txtEdit_Edad.Text != string.Empty && txtEdit_Edad.EditValue != null)
            {
                var AgeValue = txtEdit_Edad.Text;
                var TrimAtindex = AgeValue.IndexOf(" ");
                if (TrimAtindex <= 0)
                {
                    TrimAtindex = Math.Min(3, AgeValue.Length);
                }
                if (AgeValue.Length > 0)
                {
                    AgeValue = AgeValue.Substring(0, TrimAtindex);
                    AgeValue = AgeValue.Trim();
                    _paciente.Edad = AgeValue;
                }
            }
            else
            {
                // An empty age editor, or one whose EditValue is null, clears the stored age.
                _paciente.Edad = string.Empty;
            }

            SaveGenero();

            if (txtEdit_Email.Text != null)
                _paciente.Email = txtEdit_Email.Text;

            if (txtEdit_Ocupacion.Text != null)
                _paciente.Ocupacion = txtEdit_Ocupacion.Text;

            if (txtEdit_Escolaridad.Text != null)
                _paciente.Escolaridad = txtEdit_Escolaridad.Text;

            if (txtEdit_NombrePadre.Text != null)
                _paciente.NombrePadre = txtEdit_NombrePadre.Text;

            if (txtEdit_NombreMadre.Text != null)
                _paciente.NombreMadre = txtEdit_NombreMadre.Text;

            if (txtEdit_NombrePareja.Text != null)
                _paciente.NombrePareja = txtEdit_NombrePareja.Text;

            if (txtEdit_Procedencia.Text != null)
                _paciente.Procedencia = txtEdit_Procedencia.Text;

            if (txtEdit_EstadoCivil.Text != null)
                _paciente.EstadoCivil = txtEdit_EstadoCivil.Text;

            if (memoEdit_Observaciones.Text != null)
                _paciente.Notas = memoEdit_Observaciones.Text;

            if (txtEdit_SeguroSocial.Text != null)
                _paciente.SeguroSocial = txtEdit_SeguroSocial.Text;

            if (txtEdit_CompanyName.Text != null)
                _paciente.CompanyName = txtEdit_CompanyName.Text;

            // EditValue holds the MedicoId value member. It is converted through its string form
            // to an int.
            if (lue_Medico.EditValue != null)
                _paciente.MedicoId = int.Parse(lue_Medico.EditValue.ToString());

            //
            // Vivienda
            //
            _paciente.Vivienda = GetVivienda();
            // Both housing fields take the lookup value, except when the lookup holds "Otra": then
            // the paired free-text box is used, and a null lookup gives an empty string (see
            // GetVivienda).
            _paciente.ViviendaTipo = GetViviendaTipo();

            // Disabilities are reloaded from the service by patient Id. The cast requires the
            // service to return a List<Incapacidad> at runtime; any other type throws
            // InvalidCastException.
            var incapacidadService = new IncapacidadService();
            _paciente.Incapacidades = (List<Incapacidad>)incapacidadService.GetByPacienteId(_paciente.Id);

            GlobalModifiedData = false;
            return _paciente;
        }

        /// <summary>
        /// Maps the lookup's display text to the stored code: "Masculino" becomes "M", "Femenino"
        /// becomes "F", and any other text becomes an empty string. Besides Save,
        /// LueGeneroEditValueChanged calls it, so _paciente.Genero follows the lookup as soon as it
        /// changes.
        /// </summary>
        private void SaveGenero()
        {
            if (lue_Genero.Text != null)
            {
                switch (lue_Genero.Text)
                {
                    case "Masculino":
                        _paciente.Genero = "M";
                        return;
                    case "Femenino":
                        _paciente.Genero = "F";
                        return;
                    default:
                        _paciente.Genero = "";
                        break;
                }
            }
        }

        /// <summary>
        /// Lets a host refresh the allergy banner from the current _paciente without reloading the
        /// editors.
        /// </summary>
        public void UpdateUI()
        {
            ToggleAlegiasWarning();
        }

        private void LoadFoto()
        {
            // An empty path leads to the warning branch below. Any path containing "Foto_NotFound"
            // is treated as the placeholder image rather than a real photo.
            var fullPathImage = _pacienteService.GetPictureFullPath(_paciente);
            link_Eliminar.Enabled = false;

            if (fullPathImage != string.Empty)
            {
                // The file is copied into a MemoryStream and then closed. The image decodes from
                // memory and the file is not held open afterward. FileShare.ReadWrite lets the
                // open succeed even while another handle is writing to the file. The MemoryStream
                // is left open because Image.FromStream needs its stream for the image's lifetime.
                var ms = new MemoryStream();
                using (var fs = File.Open(fullPathImage, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    fs.CopyTo(ms);
                }
                ms.Position = 0;
                var image = Image.FromStream(ms);
                picEdit_Paciente.Image = image;
                // A real photo records its file name on the patient, enables delete and relabels
                // the add link "Cambiar". The placeholder clears Foto and disables delete but
                // leaves the add link's text unchanged.
                if (fullPathImage.IndexOf("Foto_NotFound") == -1)
                {
                    _paciente.Foto = _pacienteService.GetPictureFileNameOnly(_paciente);
                    link_Agregar.Text = "Cambiar";
                    link_Eliminar.Enabled = true;
                }
                else
                {
                    _paciente.Foto = string.Empty;
                    link_Eliminar.Enabled = false;
                }
            }
            else
            {
                var dialogo = XtraMessageBox.Show(string.Format("La imagen '{0}' NO existe ó no ha sido encontrada.", fullPathImage), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void SaveFoto(string fullPathPicture)
        {
            int pacienteId = _paciente.Id;

            try
            {
                //recuperar la informacion del archivo seleccionado
                var fi = new FileInfo(fullPathPicture);
                // Only the extension is checked; the file content is not. A rejected format shows
                // a message and stops before anything is written.
                if (!CV.Data.Functions.PictureHasValidFormat(fi.Extension))
                {
                    //message box
                    XtraMessageBox.Show(string.Format("La imagen seleccionada no tiene un formato valido. Por favor seleccione una imagen con uno de los siguientes formatos: \n\r\n\rJPG \n\rGIF \n\rPNG \n\ró BMP"), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //validar si el paciente ya no tiene una entrada en la db de nombre de foto, para re-usar el mismo nombre
                var pictureName = _pacienteService.GetPictureFileNameOnly(_paciente);
                //generar el nombre del archivo
                if (pictureName == string.Empty)
                {
                    pictureName = CV.Data.Functions.FotoGenerateFileName(pacienteId, fi.Extension);
                }

                //ok, guardar
                _pacienteService.SavePictureDatabase(_paciente.Id, pictureName);
                _paciente.Foto = pictureName;
                _pacienteService.SavePictureFile(_paciente.Id, pictureName, fullPathPicture);
                LoadFoto();
                link_Eliminar.Enabled = true;
                link_Agregar.Text = "Cambiar";

            }
            catch (Exception ex)
            {
                var dialogo = XtraMessageBox.Show(string.Format("Un error se ha producido al guardar la fotografia.\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        private void ToggleAlegiasWarning()
        {
            // The banner follows _paciente.TieneAlergias(). LayoutVisibility.Never removes the
            // banner item from the layout instead of just hiding the label.
            layoutControlItemAlergias.Visibility = _paciente.TieneAlergias() ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        #region Events

        /// <summary>
        /// This handler and the similar ones below only mark the form as modified. Because they
        /// also fire when code assigns values, loading code resets the flag afterward.
        /// </summary>
        private void TxtEditHistoriaEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditTituloEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditNombreEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditSegundoNombreEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditApellidoEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditSegundoApellidoEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void MemoEditDomicilioEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditCiudadEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditEstadoEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditCodigoPostalEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditTelefonoDomicilioEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditTelefonoOficinaEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditEmailEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditNombrePadreEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditNombreMadreEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditNombreParejaEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditEstadoCivilEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditProcedenciaEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditOcupacionEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditEscolaridadEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void MemoEditObservacionesEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void LueGeneroEditValueChanged(object sender, EventArgs e)
        {
            // Updates _paciente.Genero immediately, so the patient tracks the lookup even before
            // Save. This also happens when LoadGeneroDropdown assigns the initial value.
            SaveGenero();
            GlobalModifiedData = true;
        }

        private void TxtEditCiudadTextChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditEstadoTextChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void DateEditFechaDeNacimientoEditValueChanged(object sender, EventArgs e)
        {
            // Recomputes age whenever the birth date changes. Setting txtEdit_Edad.Text then fires
            // its own handler. Convert.ToDateTime uses the current culture, and clearing the date
            // clears the age.
            if (!string.IsNullOrEmpty(dateEdit_FechaDeNacimiento.Text))
            {
                var dtBirthDate = Convert.ToDateTime(dateEdit_FechaDeNacimiento.Text);
                var age = CV.Data.Functions.AgeGetAge(dtBirthDate);
                txtEdit_Edad.Text = age;
            }
            else
            {
                txtEdit_Edad.Text = string.Empty;
            }

            GlobalModifiedData = true;
        }

        private void TxtEditLugarDeNacimientoEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TxtEditEdadEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void LueMedicoEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
            // The tooltip repeats the selected doctor's display text, so long names remain
            // readable when the editor is narrow.
            var medicoSelected = lue_Medico.Text;
            lue_Medico.ToolTip = medicoSelected;
        }

        private void LueMedicoListChanged(object sender, ListChangedEventArgs e)
        {
            // When the lookup's bound list changes, the tooltip is refreshed to match the text now
            // shown.
            lue_Medico.ToolTip = lue_Medico.Text;
        }

        private void txtEdit_CompanyName_TextChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void LinkAgregarLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //agregar la foto del paciente
            if (openFileDialog_Foto.ShowDialog() != DialogResult.OK) return;

            //obtener el archivo
            var pictureFullName = openFileDialog_Foto.FileName;
            if (pictureFullName != string.Empty)
            {
                //guardar la imagen
                SaveFoto(pictureFullName);
            }

        }

        private void LinkEliminarLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the database entry is removed here. LoadFoto then asks the service for the path
            // again, which is expected to give the placeholder, and the links return to their
            // "Agregar" state.
            int pacienteId = _paciente.Id;
            try
            {
                //primero eliminar la entrada en la base de datos.
                _pacienteService.RemovePictureDatabase(pacienteId);
                //actualizar paciente
                _paciente.Foto = string.Empty;
                //recargar la foto
                LoadFoto();
                link_Eliminar.Enabled = false;
                link_Agregar.Text = "Agregar";
            }
            catch (Exception ex)
            {
                var dialogo = XtraMessageBox.Show(string.Format("Un error se ha producido al eliminar el archivo {0}.\n\n{1}", _paciente.Foto, ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Binds to the "TABLE" table of the returned DataSet. GENEROID is the hidden value member
        /// and GENERO the displayed text, so the stored gender code must match a GENEROID value to
        /// be selected. Columns are added without clearing, so each call adds another pair.
        /// </summary>
        private void LoadGeneroDropdown(string genero)
        {
            var service = new PacienteService();
            var dsGenero = service.GetGeneroDropDown();

            lue_Genero.Properties.DataSource = dsGenero.Tables["TABLE"];
            lue_Genero.Properties.ValueMember = "GENEROID";
            lue_Genero.Properties.DisplayMember = "GENERO";

            lue_Genero.Properties.Columns.Add(new LookUpColumnInfo("GENEROID", 16, "GENEROID"));
            lue_Genero.Properties.Columns.Add(new LookUpColumnInfo("GENERO", 100, "GENERO"));

            lue_Genero.Properties.Columns["GENEROID"].Visible = false;

            lue_Genero.EditValue = genero;
            lue_Genero.Properties.PopupWidth = 100;
        }

        private void LoadMedicoDropdown(int medicoId)
        {
            var service = new MedicoService();
            var lstMedico = service.Get();

            lue_Medico.Properties.DataSource = lstMedico;
            lue_Medico.Properties.ValueMember = "MedicoId";
            lue_Medico.Properties.DisplayMember = "NombreApellidos";

            lue_Medico.Properties.Columns.Add(new LookUpColumnInfo("MedicoId", 16, "MedicoId"));
            lue_Medico.Properties.Columns.Add(new LookUpColumnInfo("NombreApellidos", 100, "Nombre"));

            lue_Medico.Properties.Columns["MedicoId"].Visible = false;

            // Only a positive Id is selected. Zero or a negative Id leaves the lookup empty, and
            // NullText "" shows it as blank.
            if (medicoId > 0)
                lue_Medico.EditValue = medicoId;

            lue_Medico.Properties.BestFit();
            lue_Medico.Properties.PopupWidth = 100;
        }

        /// <summary>
        /// Fills the city combo from the cities catalog's DESCRIPCION column. BeginUpdate and
        /// EndUpdate bracket the fill, and EndUpdate runs in finally, so the item list leaves
        /// update mode even if the query throws.
        /// </summary>
        private void LoadCiudadDropdown(string ciudad)
        {
            var items = txtEdit_Ciudad.Properties.Items;
            items.BeginUpdate();
            try
            {
                var listadoDataProvider = new ListadoDataProvider();
                var dsListado = listadoDataProvider.GetListado(Listado.Citiudades);

                foreach (DataRow row in dsListado.Tables["TABLE"].Rows)
                {
                    items.Add(row["DESCRIPCION"].ToString());
                }
            }
            finally
            {
                items.EndUpdate();
            }

            // Clearing SelectedIndex first, then setting both EditValue and Text, makes the combo
            // show the given string even when it matches no item. An empty string leaves it blank.
            txtEdit_Ciudad.SelectedIndex = -1;
            txtEdit_Ciudad.EditValue = ciudad;
            txtEdit_Ciudad.Text = ciudad;
        }

        /// <summary>
        /// Same fill-then-assign sequence as LoadCiudadDropdown, using the states catalog.
        /// </summary>
        private void LoadEstadoDropdown(string estado)
        {
            var items = txtEdit_Estado.Properties.Items;
            items.BeginUpdate();
            try
            {
                var listadoDataProvider = new ListadoDataProvider();
                var dsListado = listadoDataProvider.GetListado(Listado.Estados);

                foreach (DataRow row in dsListado.Tables["TABLE"].Rows)
                {
                    items.Add(row["DESCRIPCION"].ToString());
                }
            }
            finally
            {
                items.EndUpdate();
            }

            txtEdit_Estado.SelectedIndex = -1;
            txtEdit_Estado.EditValue = estado;
            txtEdit_Estado.Text = estado;
        }

        private void LoadViviendaDropdown(string vivienda)
        {
            // Columns are cleared first so repeated loads do not stack duplicate columns.
            // "Descripcion" is both the value and the display member, so the stored text is itself
            // the key.
            lue_Vivienda.Properties.Columns.Clear();
            var service = new PacienteDropdownService();
            var dataSource = service.GetVivienda();

            lue_Vivienda.Properties.DataSource = dataSource;
            lue_Vivienda.Properties.ValueMember = "Descripcion";
            lue_Vivienda.Properties.DisplayMember = "Descripcion";

            lue_Vivienda.Properties.Columns.Add(new LookUpColumnInfo("Descripcion", 100, "Descripcion"));
            // Forces the lookup to finish binding now. OnViviendaChange looks up rows by key right
            // away, and the row search depends on the data source being loaded.
            lue_Vivienda.Properties.ForceInitialize();

            OnViviendaChange(vivienda);

            lue_Vivienda.Properties.BestFit();
            lue_Vivienda.Properties.PopupWidth = 100;
        }

        private void LoadViviendaTipoDropdown(string viviendaTipo)
        {
            lue_ViviendaTipo.Properties.Columns.Clear();
            var service = new PacienteDropdownService();
            var dataSource = service.GetViviendaTipo();

            lue_ViviendaTipo.Properties.DataSource = dataSource;
            lue_ViviendaTipo.Properties.ValueMember = "Descripcion";
            lue_ViviendaTipo.Properties.DisplayMember = "Descripcion";

            lue_ViviendaTipo.Properties.Columns.Add(new LookUpColumnInfo("Descripcion", 100, "Descripcion"));
            lue_ViviendaTipo.Properties.ForceInitialize();

            OnViviendaTipoChange(viviendaTipo);

            lue_ViviendaTipo.Properties.BestFit();
            lue_ViviendaTipo.Properties.PopupWidth = 100;
        }

        /// <summary>
        /// Same fill-then-assign sequence as LoadCiudadDropdown, using the companies catalog. The
        /// stored company name is shown even when it is not one of the listed items.
        /// </summary>
        private void LoadEmpresaDropdown(string empresa)
        {
            var items = txtEdit_CompanyName.Properties.Items;
            items.BeginUpdate();
            try
            {
                var listadoDataProvider = new ListadoDataProvider();
                var dsListado = listadoDataProvider.GetListado(Listado.Companias);

                foreach (DataRow row in dsListado.Tables["TABLE"].Rows)
                {
                    items.Add(row["DESCRIPCION"].ToString());
                }
            }
            finally
            {
                items.EndUpdate();
            }

            txtEdit_CompanyName.SelectedIndex = -1;
            txtEdit_CompanyName.EditValue = empresa;
            txtEdit_CompanyName.Text = empresa;
        }

        private void ValidatorsLoad()
        {
            // The validator receives the patient's own Id, and it reports a duplicate record
            // number as a warning. vp_ExpedienteNo runs in manual mode, so the rule is only
            // evaluated when that provider's Validate is called.
            var expedienteValidator = new ExpedienteValidator(_paciente.Id)
            {
                ErrorText = "El no. de expediente ya existe.",
                ErrorType = ErrorType.Warning
            };
            vp_ExpedienteNo.SetValidationRule(txtEdit_ExpedienteNo, expedienteValidator);
        }

        private void LinkWebCamLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LoadWebCam();
        }

        /// <summary>
        /// LoadWebCam
        /// </summary>
        private void LoadWebCam()
        {
            //1. crear una ventana modal
            var frmCamara = new FrmCameraControlTool();
            // Opens the camera form modally. A null Picture means no image was returned; the form
            // is disposed and nothing else happens.
            frmCamara.ShowDialog();

            //devuelve la imagen, como respuesta
            var imageFoto = frmCamara.Picture;
            if (imageFoto == null)
            {
                frmCamara.Dispose();
                return;
            }

            //convertir la imagen normal a bitmap
            var newPicture = new Bitmap(imageFoto);
            frmCamara.Dispose();

            //guardar la imagen en un temporal
            var securityService = new SecurityService();
            var workPath = securityService.GetApplicationPath(CV.Data.CvSecurity.WorkMode.CreateServerCopy);
            // The temporary file gets a random 10-character name with a .jpg extension, placed in
            // the work path the security service returns.
            string temporalPath = CV.Data.Functions.GetRandomString(10, false, false) + ".jpg";

            workPath += "\\" + temporalPath;

            try
            {
                //guardar el archivo
                newPicture.Save(workPath);
                // SaveFoto catches its own errors, so this catch mainly covers writing the
                // temporary file. The temporary file is deleted afterward whether saving succeeded
                // or failed.
                SaveFoto(workPath);
            }
            catch (Exception ex)
            {
                //mesaje
                XtraMessageBox.Show(string.Format("Un error se ha producido al guardar la fotografia.{0}{0}{1}", "\n\r", ex.Message), "Mesaje del Sistema");
            }
            newPicture.Dispose();

            //eliminar la temporal
            if (File.Exists(workPath))
                File.Delete(workPath);
        }


        private void lue_Vivienda_EditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
            // Convert.ToString turns a null EditValue into an empty string, and OnViviendaChange
            // ignores empty strings. Clearing the lookup therefore leaves the free-text box as it
            // was.
            OnViviendaChange(Convert.ToString(lue_Vivienda.EditValue));
        }

        private void lue_ViviendaTipo_EditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
            OnViviendaTipoChange(Convert.ToString(lue_ViviendaTipo.EditValue));
        }

        /// <summary>
        /// A value found in the list other than "Otra" is selected, and the free-text box is
        /// emptied and locked. For "Otra", the box is unlocked and keeps its text. A stored value
        /// not in the list (for example a custom description) goes into the box and unlocks it, but
        /// the lookup's EditValue stays unchanged. GetVivienda returns that text only once the
        /// lookup holds "Otra".
        /// </summary>
        private void OnViviendaChange(string vivienda)
        {
            if (!string.IsNullOrEmpty(vivienda))
            {
                var row = lue_Vivienda.Properties.GetDataSourceRowByKeyValue(vivienda);
                var selectItemFromList = row != null && !vivienda.Equals("Otra");

                if (selectItemFromList)
                {
                    lue_Vivienda.EditValue = vivienda;
                    txtEdit_Vivienda.Text = string.Empty;
                    txtEdit_Vivienda.Properties.ReadOnly = true;
                }
                else
                {
                    if (!vivienda.Equals("Otra"))
                        txtEdit_Vivienda.Text = vivienda;

                    txtEdit_Vivienda.Properties.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Same rules as OnViviendaChange, applied to the housing-type lookup and its free-text
        /// box.
        /// </summary>
        private void OnViviendaTipoChange(string viviendaTipo)
        {
            if (!string.IsNullOrEmpty(viviendaTipo))
            {
                var row = lue_ViviendaTipo.Properties.GetDataSourceRowByKeyValue(viviendaTipo);
                var selectItemFromList = row != null && !viviendaTipo.Equals("Otra");

                if (selectItemFromList)
                {
                    lue_ViviendaTipo.EditValue = viviendaTipo;
                    txtEdit_ViviendaTipo.Text = string.Empty;
                    txtEdit_ViviendaTipo.Properties.ReadOnly = true;
                }
                else
                {
                    if (!viviendaTipo.Equals("Otra"))
                        txtEdit_ViviendaTipo.Text = viviendaTipo;

                    txtEdit_ViviendaTipo.Properties.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// A null lookup gives an empty string. "Otra" returns the free-text box. Any other value
        /// returns the lookup's own string, which is the Descripcion key.
        /// </summary>
        private string GetVivienda()
        {
            if (lue_Vivienda.EditValue == null)
                return string.Empty;

            if (lue_Vivienda.EditValue.Equals("Otra"))
            {
                return txtEdit_Vivienda.Text;
            }
            else
            {
                return lue_Vivienda.EditValue.ToString();
            }
        }
        /// <summary>
        /// Same selection rules as GetVivienda, applied to the housing-type lookup and its
        /// free-text box.
        /// </summary>
        private string GetViviendaTipo()
        {
            if (lue_ViviendaTipo.EditValue == null)
                return string.Empty;

            if (lue_ViviendaTipo.EditValue.Equals("Otra"))
            {
                return txtEdit_ViviendaTipo.Text;
            }
            else
            {
                return lue_ViviendaTipo.EditValue.ToString();
            }
        }
        #endregion
    }
}
