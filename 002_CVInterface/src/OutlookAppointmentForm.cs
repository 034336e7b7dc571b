/*
 * Edits one scheduler appointment in a modal dialog. The constructor records the scheduler, the
 * appointment and the fallback resource and patient ids, then LoadForm fills the patient and
 * resource lookups and copies the appointment into the editors. GetStart and GetEnd rebuild the
 * two instants from the date and time editors and the all-day check; ValidateForm and ApplyChanges
 * both rely on them. Guardar writes back only the values that differ, Eliminar asks for
 * confirmation first, and Cancelar leaves the appointment as it was.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Interface.Properties;
using CV.Interface.Services;
using CV.Interface.Services.Activacion;
using CV.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;

namespace CV.Interface
{
  /// <summary>
  /// Editor de una cita de la agenda. Guardar pasa los datos capturados a la cita y regresa OK (la agenda
  /// la agrega o la actualiza en su almacenamiento); Eliminar regresa Abort (la agenda la elimina).
  /// </summary>
  public partial class OutlookAppointmentForm : XtraForm
  {
    #region ::  Fields  ::

    private readonly SchedulerControl _schedulerControl;
    private readonly Appointment _appointment;
    private readonly Usuario _usuario;
    private readonly int _resourceId;
    private readonly int _pacienteId;
    private readonly bool _isNewAppointment;

    #endregion ::  Fields  ::


    #region ::  Constructors  ::

    public OutlookAppointmentForm(SchedulerControl schedulerControl, Appointment appointment, bool openRecurrenceForm, Usuario usuario, int resourceId, int pacienteId)
    {
      InitializeComponent();
      Icon = BrandingService.Icon;

      _schedulerControl = schedulerControl;
      _appointment = appointment;
      _usuario = usuario;
      _resourceId = resourceId;
      _pacienteId = pacienteId;
      // Decides the window title and whether Eliminar is shown at all.
      _isNewAppointment = schedulerControl.DataStorage.Appointments.IsNewAppointment(appointment);

      LoadForm();
    }

    #endregion ::  Constructors  ::


    #region :: Private Methods ::

    private void LoadForm()
    {
      Text = _isNewAppointment ? "Nueva Cita" : "Cita";
      btn_Eliminar.Visible = !_isNewAppointment;

      LoadPacientes();
      LoadRecursos();

      /*--- Paciente: the one the chart was opened with, or the one the appointment already has ---*/
      object pacienteId = _appointment.CustomFields["PACIENTEID"];
      // A positive patient id from the caller overrides the one stored on the appointment and
      // locks the lookup.
      if (_pacienteId > 0)
      {
        pacienteId = _pacienteId;
        lkp_Paciente.Properties.ReadOnly = true;
      }
      // A null, DBNull or empty stored id leaves the patient lookup empty.
      if (pacienteId != null && pacienteId != DBNull.Value && pacienteId.ToString() != String.Empty)
      {
        lkp_Paciente.EditValue = Convert.ToInt32(pacienteId);
      }

      object resourceId = _appointment.ResourceId;
      // An appointment without a resource falls back to the resource id given to the constructor.
      if (resourceId == null || resourceId == DBNull.Value)
      {
        resourceId = _resourceId;
      }
      lkp_Recurso.EditValue = Convert.ToInt32(resourceId);

      txt_Asunto.Text = _appointment.Subject ?? String.Empty;
      txt_Ubicacion.Text = _appointment.Location ?? String.Empty;
      memo_Descripcion.Text = _appointment.Description ?? String.Empty;
      chk_TodoElDia.Checked = _appointment.AllDay;

      dte_Inicio.DateTime = _appointment.Start.Date;
      // Only the time of day of this value is used later, in GetStart.
      tme_Inicio.Time = _appointment.Start;
      /*--- An all-day appointment ends at midnight of the next day ---*/
      dte_Fin.DateTime = _appointment.AllDay && _appointment.End > _appointment.Start ? _appointment.End.AddDays(-1).Date : _appointment.End.Date;
      tme_Fin.Time = _appointment.End;
      SetTimeEditors();
    }

    private void LoadPacientes()
    {
      var pacienteService = new PacienteService();
      var activacionUiService = new ActivacionUiService();
      // Lists the patients of the chosen resource when one was given, otherwise those of the
      // session user, capped by GetMaxNoOfExpedientes.
      var usuarioId = _resourceId > 0 ? _resourceId : _usuario.Id;
      var dataset = pacienteService.GetSearchList(usuarioId, activacionUiService.GetMaxNoOfExpedientes());

      lkp_Paciente.Properties.ValueMember = "PACIENTEID";
      lkp_Paciente.Properties.DisplayMember = "NOMBREAPELLIDOS";
      lkp_Paciente.Properties.DataSource = dataset.dt_paciente_search;
    }

    private void LoadRecursos()
    {
      // Resources with a null Id are skipped, and the remaining Ids must convert to int. With one
      // resource or none, the lookup is disabled.
      var recursos = _schedulerControl.DataStorage.Resources.Items
        .Where(x => x.Id != null)
        .Select(x => new { ID = Convert.ToInt32(x.Id), x.Caption })
        .ToList();

      lkp_Recurso.Properties.ValueMember = "ID";
      lkp_Recurso.Properties.DisplayMember = "Caption";
      lkp_Recurso.Properties.DataSource = recursos;
      lkp_Recurso.Enabled = recursos.Count > 1;
    }

    private void SetTimeEditors()
    {
      tme_Inicio.Enabled = !chk_TodoElDia.Checked;
      tme_Fin.Enabled = !chk_TodoElDia.Checked;
    }

    private DateTime GetStart()
    {
      // An all-day start is midnight of the Inicio date, and the time editor is ignored.
      return chk_TodoElDia.Checked ? dte_Inicio.DateTime.Date : dte_Inicio.DateTime.Date + tme_Inicio.Time.TimeOfDay;
    }

    private DateTime GetEnd()
    {
      // An all-day end is midnight after the Fin date. For example, Inicio D and Fin D give the
      // range D 00:00 to D+1 00:00, which is one day; LoadForm subtracts that day again so the
      // editor shows D.
      return chk_TodoElDia.Checked ? dte_Fin.DateTime.Date.AddDays(1) : dte_Fin.DateTime.Date + tme_Fin.Time.TimeOfDay;
    }

    private bool ValidateForm()
    {
      // Equal start and end pass. Only an end strictly before the start is rejected.
      if (GetEnd() < GetStart())
      {
        XtraMessageBox.Show("La fecha de fin de la cita es anterior a la fecha de inicio.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return false;
      }

      return true;
    }

    private void ApplyChanges()
    {
      var start = GetStart();
      var end = GetEnd();

      // Each property is assigned only when it differs, so unchanged values are not rewritten on
      // the appointment.
      if (_appointment.AllDay != chk_TodoElDia.Checked) _appointment.AllDay = chk_TodoElDia.Checked;
      if (_appointment.Start != start) _appointment.Start = start;
      if (_appointment.End != end) _appointment.End = end;
      if ((_appointment.Subject ?? String.Empty) != txt_Asunto.Text) _appointment.Subject = txt_Asunto.Text;
      if ((_appointment.Location ?? String.Empty) != txt_Ubicacion.Text) _appointment.Location = txt_Ubicacion.Text;
      if ((_appointment.Description ?? String.Empty) != memo_Descripcion.Text) _appointment.Description = memo_Descripcion.Text;

      // An empty resource lookup keeps the appointment's current resource.
      if (lkp_Recurso.EditValue != null && !Equals(_appointment.ResourceId, lkp_Recurso.EditValue))
      {
        _appointment.ResourceId = lkp_Recurso.EditValue;
      }

      var pacienteId = lkp_Paciente.EditValue;
      // An empty patient lookup writes null, which clears a patient that was previously stored.
      if (!Equals(_appointment.CustomFields["PACIENTEID"], pacienteId))
      {
        _appointment.CustomFields["PACIENTEID"] = pacienteId;
      }
    }

    #endregion :: Private Methods ::


    #region ::  Handlers  ::

    private void BtnGuardarClick(object sender, EventArgs e)
    {
      // On invalid dates the dialog stays open and the appointment is not changed.
      if (!ValidateForm()) return;

      ApplyChanges();
      DialogResult = DialogResult.OK;
    }

    private void BtnEliminarClick(object sender, EventArgs e)
    {
      var r = XtraMessageBox.Show("¿Desea eliminar esta cita?", Resources.MensajeDelSistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      // Answering No leaves the dialog open.
      if (r != DialogResult.Yes) return;

      DialogResult = DialogResult.Abort;
    }

    private void BtnCancelarClick(object sender, EventArgs e)
    {
      // Closes without calling ApplyChanges, so the appointment keeps its original values.
      DialogResult = DialogResult.Cancel;
    }

    private void ChkTodoElDiaCheckedChanged(object sender, EventArgs e)
    {
      // The time editors keep their values while disabled, and GetStart and GetEnd ignore them
      // when the all-day box is checked.
      SetTimeEditors();
    }

    #endregion :: Handlers ::
  }
}
