/*
 * Collects the data needed to open a new chart: expediente number, names and the patient's médico.
 * MainForm shows it with ShowDialog after the licence gate and, on OK, reads ExpedienteNo, Nombre,
 * SegundoNombre, Apellido, SegundoApellido and MedicoId to build the Paciente it saves through
 * PacienteService. Nothing is saved here. A médico user has his own médico preselected; an
 * assistant chooses among the médicos he works for. When the médico numbers expedientes
 * automatically, the next number is filled in and cannot be edited. Aceptar refuses empty required
 * fields and an expediente number that another patient already has.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Interface.Services;
using CV.Interface.Validators;
using CV.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace CV.Interface
{
    public partial class FrmInsertPaciente : XtraForm
    {
        #region Members
        private readonly Usuario _usuario;
        private readonly MedicoService _medicoService;
        private readonly PacienteService _pacienteService;
        #endregion

        #region Properties
        public string ExpedienteNo { get; private set; }
        public string Nombre { get; private set; }
        public string SegundoNombre { get; private set; }
        public string Apellido { get; private set; }
        public string SegundoApellido { get; private set; }
        public int MedicoId { get; private set; }
        #endregion

        #region Constructor
        public FrmInsertPaciente(Usuario usuario)
        {
            InitializeComponent();
            BrandUi();
            _usuario = usuario;
            _medicoService = new MedicoService();
            _pacienteService = new PacienteService();
            LoadForm();
        }

        private void BrandUi()
        {
            Icon = BrandingService.Icon;
        }

        private void LoadForm()
        {
            LoadMedicoDropdown();
            ValidatorsLoad();
        }
        #endregion

        #region Catalogos
        /// <summary>
        /// A médico sees the médicos list with himself selected; an assistant sees only the
        /// médicos he has access to, the first one selected.
        /// </summary>
        private void LoadMedicoDropdown()
        {
            lue_Medico.Properties.Columns.Clear();
            var recepcionista = _usuario as Recepcionista;

            if (recepcionista != null)
            {
                var recepcionistaService = new RecepcionistaService();
                var dataSet = recepcionistaService.GetMedicoLista(recepcionista.RecepcionistaId);
                var table = dataSet.Tables["TABLE"];

                lue_Medico.Properties.DataSource = table;
                lue_Medico.Properties.ValueMember = "MEDICOID";
                lue_Medico.Properties.DisplayMember = "NOMBREAPELLIDOS";
                lue_Medico.Properties.Columns.Add(new LookUpColumnInfo("MEDICOID", 16, "MEDICOID"));
                lue_Medico.Properties.Columns.Add(new LookUpColumnInfo("NOMBREAPELLIDOS", 100, "Nombre"));
                lue_Medico.Properties.Columns["MEDICOID"].Visible = false;

                if (table != null && table.Rows.Count > 0)
                    lue_Medico.EditValue = Convert.ToInt32(table.Rows[0]["MEDICOID"]);
            }
            else
            {
                var medicos = _medicoService.Get();

                lue_Medico.Properties.DataSource = medicos;
                lue_Medico.Properties.ValueMember = "MedicoId";
                lue_Medico.Properties.DisplayMember = "NombreApellidos";
                lue_Medico.Properties.Columns.Add(new LookUpColumnInfo("MedicoId", 16, "MedicoId"));
                lue_Medico.Properties.Columns.Add(new LookUpColumnInfo("NombreApellidos", 100, "Nombre"));
                lue_Medico.Properties.Columns["MedicoId"].Visible = false;

                var medico = _usuario as Medico ?? _medicoService.GetByUsuarioId(_usuario.Id);
                if (medico != null && medico.MedicoId > 0)
                    lue_Medico.EditValue = medico.MedicoId;
            }

            lue_Medico.Properties.BestFit();
            lue_Medico.Properties.PopupWidth = 100;
        }

        private int GetSelectedMedicoId()
        {
            if (lue_Medico.EditValue == null) return 0;

            int medicoId;
            return int.TryParse(lue_Medico.EditValue.ToString(), out medicoId) ? medicoId : 0;
        }

        /// <summary>
        /// With automatic numbering the next expediente number of the médico's consultorio is
        /// shown read-only; otherwise the user types it.
        /// </summary>
        private void LoadExpedienteNo()
        {
            var medicoId = GetSelectedMedicoId();
            var autoGenerate = medicoId > 0 && _medicoService.AutoGenerateExpedienteNo(medicoId);

            if (autoGenerate)
            {
                txtEdit_ExpedienteNo.Text = _pacienteService.GetNextExpedienteNo(medicoId);
                txtEdit_ExpedienteNo.Properties.ReadOnly = true;
            }
            else
            {
                if (txtEdit_ExpedienteNo.Properties.ReadOnly)
                    txtEdit_ExpedienteNo.Text = string.Empty;
                txtEdit_ExpedienteNo.Properties.ReadOnly = false;
            }
        }
        #endregion

        #region Validacion
        private void ValidatorsLoad()
        {
            var expedienteValidator = new ExpedienteValidator(0)
            {
                ErrorText = "El no. de expediente ya existe.",
                ErrorType = ErrorType.Warning
            };
            vp_ExpedienteNo.SetValidationRule(txtEdit_ExpedienteNo, expedienteValidator);
        }

        /// <summary>
        /// Runs every rule; the messages of the failing ones are shown together and the form stays
        /// open.
        /// </summary>
        private bool ValidateForm()
        {
            var errores = new List<string>();

            if (!vp_Nombre.Validate())
                errores.Add(vp_Nombre.GetValidationRule(txtEdit_Nombre).ErrorText);
            if (!vp_Apellido.Validate())
                errores.Add(vp_Apellido.GetValidationRule(txtEdit_Apellido).ErrorText);
            if (!vp_Medico.Validate())
                errores.Add(vp_Medico.GetValidationRule(lue_Medico).ErrorText);
            if (!vp_ExpedienteNo.Validate())
                errores.Add(vp_ExpedienteNo.GetValidationRule(txtEdit_ExpedienteNo).ErrorText);

            if (errores.Count == 0) return true;

            XtraMessageBox.Show(string.Join("\n", errores), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
        #endregion

        #region Eventos
        private void LueMedicoEditValueChanged(object sender, EventArgs e)
        {
            lue_Medico.ToolTip = lue_Medico.Text;
            LoadExpedienteNo();
        }

        private void BtnAceptarClick(object sender, EventArgs e)
        {
            if (!ValidateForm()) return;

            ExpedienteNo = (txtEdit_ExpedienteNo.Text ?? string.Empty).Trim();
            Nombre = (txtEdit_Nombre.Text ?? string.Empty).Trim();
            SegundoNombre = (txtEdit_SegundoNombre.Text ?? string.Empty).Trim();
            Apellido = (txtEdit_Apellido.Text ?? string.Empty).Trim();
            SegundoApellido = (txtEdit_SegundoApellido.Text ?? string.Empty).Trim();
            MedicoId = GetSelectedMedicoId();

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
