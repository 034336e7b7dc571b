/*
 * Adds an enfermedad (a CIE diagnosis) to a consulta, or edits one of its enfermedades: the CIE
 * code, severidad, estado, whether it is active or infectious, the date of diagnosis, observaciones
 * and notas. Aceptar saves it through EnfermedadService and closes with DialogResult.OK, after
 * which CtrlConsultaEnfermedadLista reads the consulta's enfermedades again.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CV.Interface.Consultas
{
    public partial class FrmEnfermedades : XtraForm
    {
        /// <summary>
        /// Supplies ConsultaId, PacienteId and the default diagnosis date when a new enfermedad is
        /// built.
        /// </summary>
        private readonly Consulta _consulta;
        private readonly EnfermedadService _enfermedadService;
        /// <summary>
        /// The record being edited: LoadForm fills it, SaveEnfermedad copies the controls into it
        /// and then replaces it with what Save returns.
        /// </summary>
        private Enfermedad _enfermedad;

        /// <summary>
        /// An id of 0 makes LoadForm skip the service lookup and build a new enfermedad.
        /// </summary>
        public FrmEnfermedades(Consulta consulta) : this(consulta, 0)
        {
        }

        public FrmEnfermedades(Consulta consulta, int enfermedadId)
        {
            InitializeComponent();

            _consulta = consulta;
            _enfermedadService = new EnfermedadService();
            // Runs after InitializeComponent because it binds and fills the designer's controls.
            LoadForm(enfermedadId);
        }

        #region Load
        private void LoadForm(int enfermedadId)
        {
            // The lookups get their data sources before their EditValues are set further down, so
            // the stored values can match rows.
            LoadCieList();
            LoadDropDown(lue_Severidad, _enfermedadService.GetSeveridadDropDown(), "SEVERIDADID", "SEVERIDAD");
            LoadDropDown(lue_Estado, _enfermedadService.GetEstadoDeLaEnfermedadDropDown(), "ESTADOID", "ESTADO");

            // A new record results from either a non-positive id or a Get result with Id 0. For
            // example, enfermedadId 0 never calls Get, leaves null and takes the new branch.
            _enfermedad = enfermedadId > 0 ? _enfermedadService.Get(enfermedadId) : null;
            if (_enfermedad == null || _enfermedad.Id == 0)
            {
                // Creates the entity with empty Cie and CieCategoria objects, so
                // _enfermedad.Cie.CieId can be read below without a null check.
                _enfermedad = new Enfermedad
                {
                    ConsultaId = _consulta.Id,
                    PacienteId = _consulta.PacienteId,
                    FechaDeDiagnostico = _consulta.FechaDeConsulta,
                    Activa = true,
                    EdadDiagnostico = -1,
                    SemanaEmbarazo = -1,
                    Curada = DateTime.Parse(Data.Functions.DefaultDate),
                    InicioTratamiento = DateTime.Parse(Data.Functions.DefaultDate),
                    FinalTratamiento = DateTime.Parse(Data.Functions.DefaultDate),
                    Cie = new Cie(),
                    CieCategoria = new CieCategoria()
                };
                Text = "Agregar Enfermedad";
            }
            else
            {
                Text = "Modificar Enfermedad";
            }

            // An empty CieId becomes null, so the lookup stays blank and SaveEnfermedad will ask
            // for a CIE.
            lue_Cie.EditValue = string.IsNullOrEmpty(_enfermedad.Cie.CieId) ? null : _enfermedad.Cie.CieId;
            lue_Severidad.EditValue = _enfermedad.Severidad ?? string.Empty;
            lue_Estado.EditValue = _enfermedad.Estado ?? string.Empty;
            checkEdit_Activa.Checked = _enfermedad.Activa;
            checkEdit_Infecciosa.Checked = _enfermedad.Infecciosa;
            // DefaultDate and DateTime.MinValue are both shown as a blank editor. On save, a blank
            // editor is stored as DefaultDate, so an unset date keeps its default value.
            dateEdit_FechaDeDiagnostico.EditValue = Data.Functions.IsDefaultDate(_enfermedad.FechaDeDiagnostico) || _enfermedad.FechaDeDiagnostico == DateTime.MinValue
                ? (object)null
                : _enfermedad.FechaDeDiagnostico;
            memoEdit_Observaciones.Text = _enfermedad.Observaciones ?? string.Empty;
            memoEdit_Notas.Text = _enfermedad.Notas ?? string.Empty;
        }

        private void LoadCieList()
        {
            var lista = CachedCieService.GetFromCache().Where(x => x.IsDeleted == 0).ToList();

            lue_Cie.Properties.Columns.Clear();
            lue_Cie.Properties.DataSource = lista;
            lue_Cie.Properties.ValueMember = "CieId";
            lue_Cie.Properties.DisplayMember = "Descripcion";
            lue_Cie.Properties.Columns.Add(new LookUpColumnInfo("Codigo", 40, "Código"));
            lue_Cie.Properties.Columns.Add(new LookUpColumnInfo("Descripcion", 200, "Enfermedad"));
        }

        /// <summary>
        /// The DataSet must contain a table named "TABLE". Only the display column is listed, with
        /// an empty caption, while the selected value comes from valueMember.
        /// </summary>
        private static void LoadDropDown(LookUpEdit lookUpEdit, DataSet dataSet, string valueMember, string displayMember)
        {
            lookUpEdit.Properties.Columns.Clear();
            lookUpEdit.Properties.DataSource = dataSet.Tables["TABLE"];
            lookUpEdit.Properties.ValueMember = valueMember;
            lookUpEdit.Properties.DisplayMember = displayMember;
            lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(displayMember, 100, string.Empty));
        }
        #endregion

        #region Save
        private bool SaveEnfermedad()
        {
            // A null EditValue is treated the same as an empty id, and the method stops before
            // anything on the entity changes.
            var cieId = lue_Cie.EditValue == null ? string.Empty : lue_Cie.EditValue.ToString();
            if (string.IsNullOrEmpty(cieId))
            {
                XtraMessageBox.Show("Seleccione la enfermedad (CIE) que desea agregar a la consulta.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            try
            {
                // Fetches the CIE again by id; its Codigo is also copied onto the enfermedad.
                var cie = new CieService().Get(cieId);
                _enfermedad.Cie = cie;
                _enfermedad.Codigo = cie.Codigo;
                // A lookup with no selection is saved as an empty string, not null.
                _enfermedad.Severidad = lue_Severidad.EditValue == null ? string.Empty : lue_Severidad.EditValue.ToString();
                _enfermedad.Estado = lue_Estado.EditValue == null ? string.Empty : lue_Estado.EditValue.ToString();
                _enfermedad.Activa = checkEdit_Activa.Checked;
                _enfermedad.Infecciosa = checkEdit_Infecciosa.Checked;
                // Only the date part of the picked value is kept.
                _enfermedad.FechaDeDiagnostico = dateEdit_FechaDeDiagnostico.EditValue == null
                    ? DateTime.Parse(Data.Functions.DefaultDate)
                    : Convert.ToDateTime(dateEdit_FechaDeDiagnostico.EditValue).Date;
                _enfermedad.Observaciones = memoEdit_Observaciones.Text;
                _enfermedad.Notas = memoEdit_Notas.Text;

                // Holding on to the returned entity means a second Aceptar, after a failed close,
                // works on the saved record.
                _enfermedad = _enfermedadService.Save(_enfermedad);
                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format("Un error se ha producido al guardar la enfermedad.\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion

        #region Events
        private void BtnAceptarClick(object sender, EventArgs e)
        {
            // When saving fails, DialogResult is left unset and the form stays open.
            if (!SaveEnfermedad())
                return;

            // OK is set only after a successful save, so the caller reloads only when something
            // was stored.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancelarClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion
    }
}
