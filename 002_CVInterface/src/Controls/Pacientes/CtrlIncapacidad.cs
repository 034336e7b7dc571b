/*
 * Incapacidad tab of the patient chart: the patient's sick-leave certificates. Nueva prepares a
 * certificate with the next folio (IN-000001, IN-000002, ...); Guardar stores it through
 * IncapacidadService under the patient and the médico who issues it (the logged médico, or the
 * patient's médico when an assistant is logged in); double clicking a row loads it for editing;
 * Imprimir previews the patient's incapacidad report. Certificates are saved by this tab itself,
 * so the chart's Save does not call it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Interface.Classes;
using CV.Interface.Services.Reports;
using CV.Services;
using CV.Services.Models.Reports;
using CV.Services.Reports;
using DevExpress.XtraEditors;

namespace CV.Interface.Controls.Pacientes
{
    public partial class CtrlIncapacidad : XtraUserControl
    {
        private Usuario _usuario;
        private Paciente _paciente;
        private readonly IncapacidadService _incapacidadService;
        /// <summary>
        /// Certificate shown in the editors; Id 0 until it is first saved.
        /// </summary>
        private Incapacidad _incapacidad;

        public CtrlIncapacidad()
        {
            InitializeComponent();
            _incapacidadService = new IncapacidadService();
        }

        #region Inits
        /// <summary>
        /// Must run before any other public member, since _usuario and _paciente stay null until it
        /// does. The list is loaded first, then a blank certificate is prepared in the editors.
        /// </summary>
        public void CtrlIncapacidadInit(Usuario usuario, Paciente paciente)
        {
            _usuario = usuario;
            _paciente = paciente;
            LoadIncapacidades();
            NuevaIncapacidad();
        }
        #endregion

        #region Load Data
        /// <summary>
        /// Rebuilds the grid from the service on each call rather than updating rows in place, so
        /// it also picks up certificates saved elsewhere for this patient.
        /// </summary>
        public void LoadIncapacidades()
        {
            var table = new DataTable("INCAPACIDADES");
            table.Columns.Add("INCAPACIDADID", typeof(int));
            table.Columns.Add("FOLIO", typeof(string));
            table.Columns.Add("FECHAINICIAL", typeof(string));
            table.Columns.Add("FECHAFINAL", typeof(string));
            table.Columns.Add("DIAS", typeof(int));
            table.Columns.Add("NOTAS", typeof(string));

            var incapacidades = _incapacidadService.GetByPacienteId(_paciente.Id);
            foreach (var item in incapacidades)
            {
                // Days go through the same inclusive count as the editor label, so a row for the
                // 1st to the 3rd shows 3.
                table.Rows.Add(item.Id, item.Folio, item.FechaInicial.ToShortDateString(), item.FechaFinal.ToShortDateString(), GetDias(item.FechaInicial, item.FechaFinal), item.Notas);
            }

            gridControl_Incapacidades.DataSource = table;
            // The id column is only hidden when the view has one; the double click handler still
            // reads it from the data row.
            if (gridView_Incapacidades.Columns["INCAPACIDADID"] != null)
                gridView_Incapacidades.Columns["INCAPACIDADID"].Visible = false;
        }

        /// <summary>
        /// Replaces the certificate being edited without asking, so unsaved changes in the editors
        /// are lost.
        /// </summary>
        private void LoadIncapacidad(Incapacidad incapacidad)
        {
            _incapacidad = incapacidad;
            textEdit_Folio.Text = incapacidad.Folio;
            dateEdit_FechaInicial.EditValue = incapacidad.FechaInicial;
            dateEdit_FechaFinal.EditValue = incapacidad.FechaFinal;
            memoEdit_Notas.Text = incapacidad.Notas;
            UpdateDias();
        }

        /// <summary>
        /// Days covered, counting both the first and the last day.
        /// </summary>
        private static int GetDias(DateTime fechaInicial, DateTime fechaFinal)
        {
            // Time of day is dropped before subtracting. For example, the 1st to the 3rd gives 2 +
            // 1 = 3 days, and a single day gives 1.
            return (fechaFinal.Date - fechaInicial.Date).Days + 1;
        }

        private void UpdateDias()
        {
            var inicial = Functions.GetDateFromDateTimeEdit(dateEdit_FechaInicial);
            var final = Functions.GetDateFromDateTimeEdit(dateEdit_FechaFinal);
            // The label is left blank while either date is empty or the final date is before the
            // initial one, so it never shows a zero or negative count.
            label_Dias.Text = inicial.HasValue && final.HasValue && final.Value.Date >= inicial.Value.Date
                ? string.Format("{0} día(s)", GetDias(inicial.Value, final.Value))
                : string.Empty;
        }

        /// <summary>
        /// The médico is picked in this order. First, a logged Medico with a positive MedicoId.
        /// Next, for any user who is not a Recepcionista, a médico found for the user's Id through
        /// MedicoService. Otherwise, the patient's own MedicoId.
        /// </summary>
        private int GetMedicoId()
        {
            var medico = _usuario as Medico;
            if (medico != null && medico.MedicoId > 0) return medico.MedicoId;

            if (!(_usuario is CV.Core.Entities.Recepcionista))
            {
                var medicoUsuario = new MedicoService().GetByUsuarioId(_usuario.Id);
                if (medicoUsuario != null && medicoUsuario.MedicoId > 0) return medicoUsuario.MedicoId;
            }

            return _paciente.MedicoId;
        }
        #endregion

        #region Acciones
        /// <summary>
        /// The Id is left at 0, so the next save stores a new certificate. The folio is asked from
        /// the service when the form is prepared, not when it is saved.
        /// </summary>
        public void NuevaIncapacidad()
        {
            LoadIncapacidad(new Incapacidad
            {
                PacienteId = _paciente.Id,
                Folio = _incapacidadService.GetNextFolio(),
                FechaInicial = DateTime.Today,
                FechaFinal = DateTime.Today
            });
        }

        /// <summary>
        /// Stores the certificate shown; both dates are required and the last may not precede the
        /// first.
        /// </summary>
        public bool GuardarIncapacidad()
        {
            // Both dates are read back from the editors, not from _incapacidad, because the user
            // may have changed them since LoadIncapacidad.
            var inicial = Functions.GetDateFromDateTimeEdit(dateEdit_FechaInicial);
            var final = Functions.GetDateFromDateTimeEdit(dateEdit_FechaFinal);

            if (!inicial.HasValue || !final.HasValue)
            {
                XtraMessageBox.Show("Las fechas inicial y final de la incapacidad son requeridas.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (final.Value.Date < inicial.Value.Date)
            {
                XtraMessageBox.Show("La fecha final no puede ser anterior a la fecha inicial.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            try
            {
                // Every field is copied onto the entity on each save, so an edited certificate
                // takes the current médico from GetMedicoId.
                _incapacidad.PacienteId = _paciente.Id;
                _incapacidad.MedicoId = GetMedicoId();
                _incapacidad.FechaInicial = inicial.Value.Date;
                _incapacidad.FechaFinal = final.Value.Date;
                _incapacidad.Notas = memoEdit_Notas.Text;
                // This is taken before Save, which replaces _incapacidad with the returned
                // certificate. Only a first save adds it to the patient's list, so re-saving an
                // edited one does not add it twice.
                var isNew = _incapacidad.Id == 0;

                _incapacidad = _incapacidadService.Save(_incapacidad);
                // The chart keeps the same list the patient save writes back.
                if (isNew)
                    _paciente.Incapacidades.Add(_incapacidad);

                // The grid reload comes after the list update, so both show the certificate just
                // saved.
                LoadIncapacidades();
                return true;
            }
            catch (Exception ex)
            {
                // If Save threw, _incapacidad still holds the entity that was sent, so the folio
                // shown is the one in the editors.
                XtraMessageBox.Show(string.Format("Un error se ha producido al guardar la incapacidad {0}.\n\n{1}", _incapacidad.Folio, ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion

        #region Eventos
        private void BtnNuevaClick(object sender, EventArgs e)
        {
            NuevaIncapacidad();
        }

        private void BtnGuardarClick(object sender, EventArgs e)
        {
            // The confirmation reads _incapacidad after GuardarIncapacidad has replaced it with
            // the saved certificate.
            if (GuardarIncapacidad())
                XtraMessageBox.Show(string.Format("La incapacidad {0} ha sido guardada.", _incapacidad.Folio), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void BtnImprimirClick(object sender, EventArgs e)
        {
            IReportService report = new DevExpressReportService();
            // The report gets the patient's MedicoId, not the one GetMedicoId would choose for
            // saving.
            report.RunReport(new RunReportRequest((int)ReportTipo.Incapacidad, _usuario.Id, _paciente.MedicoId) { PacienteId = _paciente.Id });
        }

        private void GridControlIncapacidadesDoubleClick(object sender, EventArgs e)
        {
            // The row is null when no data row is focused, for example after a double click on an
            // empty grid.
            var row = gridView_Incapacidades.GetDataRow(gridView_Incapacidades.FocusedRowHandle);
            if (row == null) return;

            // The certificate is fetched again by its hidden id, so the editors show the stored
            // values rather than the formatted grid text.
            var incapacidad = _incapacidadService.Get(Convert.ToInt32(row["INCAPACIDADID"]));
            if (incapacidad != null && incapacidad.Id > 0)
                LoadIncapacidad(incapacidad);
        }

        private void DateEditFechasEditValueChanged(object sender, EventArgs e)
        {
            // Both date editors share this handler, so the day count follows whichever date
            // changes, including the changes LoadIncapacidad makes.
            UpdateDias();
        }
        #endregion
    }
}
