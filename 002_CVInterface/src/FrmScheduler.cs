/*
 * Shows one user's agenda in a scheduler, loading appointments and resources on two background
 * workers and binding each result into the scheduler storage when its worker completes. The
 * constructor reads the cut-off day count and the user's role before starting both loads, because
 * the appointment worker reads those fields. The completion handler stores the returned adapter,
 * and storage insert, change and delete events write the appointments table back through it.
 * Opening the edit form for a new appointment first checks the monthly activation limit, then
 * shows OutlookAppointmentForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Core.Models;
using CV.Data.DataProvider;
using CV.Data.Model;
using CV.Interface.Properties;
using CV.Interface.Services;
using CV.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;

namespace CV.Interface
{
  /// <summary>
  /// Agenda de citas de un médico: las citas y los recursos se cargan por medio de AgendaService y los
  /// cambios hechos en el calendario se guardan con el adaptador que regresa el servicio.
  /// </summary>
  public partial class FrmScheduler : XtraForm
  {
    #region ::  Fields  ::

    /// <summary>
    /// Both role fields come from the same user through `as` casts, so either or both may be null.
    /// </summary>
    private Medico _medico;
    private Recepcionista _recepcionista;
    private Usuario _usuario;
    /// <summary>
    /// User id whose agenda is shown; it sets the caption and is used for every reload and passed
    /// to the appointment form.
    /// </summary>
    private readonly int _resourceId;
    private readonly int _pacienteId;

    /// <summary>
    /// Null until the first appointment load completes without error; BindAppointments does nothing
    /// while it is null.
    /// </summary>
    private DataSetAdapter _appointmentsDataSetAdapter;
    private readonly AgendaService _agendaDataService;
    private readonly PacienteService _pacienteService;
    private readonly CVConfigurationService _configuracion;
    private readonly ActivacionDataProvider _activacionDataProvider;

    /// <summary>
    /// Fallback when the configured value is not an integer, e.g. "abc" gives 30 days.
    /// </summary>
    private const int DefaultCutOffDate = 30;
    private int _appointmentCutOffDateInDays;

    #endregion ::  Fields  ::


    #region ::  Constructors  ::

    public FrmScheduler(Usuario usuario, int resourceId, int pacienteId)
    {
      InitializeComponent();
      Icon = BrandingService.Icon;

      _agendaDataService = new AgendaService();
      _pacienteService = new PacienteService();
      _configuracion = new CVConfigurationService();
      _activacionDataProvider = new ActivacionDataProvider();

      _resourceId = resourceId;
      _pacienteId = pacienteId;

      try
      {
        // TryParse leaves the out value at 0 on failure, so the fallback must be assigned
        // explicitly.
        if (!Int32.TryParse(_configuracion.Get(ConfigCvCategoria.CitasNumeroDiasPreagendado).Valor, out _appointmentCutOffDateInDays))
        {
          _appointmentCutOffDateInDays = DefaultCutOffDate;
        }

        // SetUser must run before the loads start, because both workers read the role fields.
        SetUser(usuario);
        LoadForm();
        LoadAppointments(resourceId);
        LoadResources(resourceId);
      }
      catch (Exception ex)
      {
        // Catches failures in reading the configuration, looking up the user or starting the
        // workers; errors inside the worker bodies arrive in the completion handlers instead.
        MessageBox.Show(String.Format("Un error se ha producido al cargar el módulo 'Agenda'.\n\n{0}", ex.Message), Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    #endregion ::  Constructors  ::


    #region :: Private Methods ::

    private void LoadForm()
    {
      /*--- Same caption that MainForm looks for when the agenda is already open ---*/
      var usuarioService = new UsuarioService();
      var agenda = usuarioService.Get(_resourceId);
      Text = String.Format("Agenda de Citas - {0}", agenda.NombreDeUsuario);

      // The day view is set first so that SetRulerTimeZone finds a DayView as the active view.
      sc_Agenda.ActiveViewType = SchedulerViewType.Day;
      dn_Agenda.DateTime = DateTime.Now;
      sc_Agenda.Start = DateTime.Today;

      /*--- Set the time ruler to start at 6am ---*/
      sc_Agenda.DayView.TopRowTime = new TimeSpan(6, 0, 0);
      SetRulerTimeZone();
    }

    private void SetUser(Usuario usuario)
    {
      _usuario = usuario;

      _medico = usuario as Medico;
      _recepcionista = usuario as Recepcionista;
    }

    private void LoadResources(int resourceId)
    {
      // A request made while a load is still running is dropped, not queued.
      if (!backgroundWorker_Resources.IsBusy)
      {
        // RunWorkerAsync takes a single argument, so the receptionist and resource id travel
        // together in a struct.
        backgroundWorker_Resources.RunWorkerAsync(new RecepcionistaResource { Recepcionista = _recepcionista, ResourceId = resourceId });
      }
    }

    private void BindResources(DataSet dataSet)
    {
      ss_Agenda.Resources.Clear();

      var resources = new List<MyResource>();
      // Expects the table "dt_tbl_resource" with USUARIOID and RESOURCENAME columns; a null
      // USUARIOID makes Convert.ToInt32 throw.
      foreach (DataRow row in dataSet.Tables["dt_tbl_resource"].Rows)
      {
        resources.Add(new MyResource { ID = Convert.ToInt32(row["USUARIOID"]), Caption = row["RESOURCENAME"].ToString() });
      }

      bs_Resources.DataSource = resources;
      bs_Resources.Position = 0;
      // The mappings name the ID and Caption properties of MyResource; appointment USUARIOID
      // values match these IDs.
      ss_Agenda.Resources.Mappings.Id = "ID";
      ss_Agenda.Resources.Mappings.Caption = "Caption";
      ss_Agenda.Resources.DataSource = bs_Resources;
    }

    private void LoadAppointments(int resourceId)
    {
      if (!backgroundWorker_Appointments.IsBusy)
      {
        /*--- Disable refresh button and show message ---*/
        btn_Refresh.Enabled = false;
        // The completion handler restores this text and re-enables the button on both success and
        // error.
        btn_Refresh.Text = "Actualizando Agenda ...";

        backgroundWorker_Appointments.RunWorkerAsync(resourceId);
      }
    }

    private void BindAppointments()
    {
      if (_appointmentsDataSetAdapter == null)
        return;

      ss_Agenda.Appointments.Clear();

      bs_Appointments.DataSource = _appointmentsDataSetAdapter.DataSet;
      bs_Appointments.DataMember = "dt_tbl_appointment";
      bs_Appointments.Position = 0;

      var mapping = new AppointmentCustomFieldMapping("PACIENTEID", "PACIENTEID");
      // The mapping is only added while the collection is empty, so refreshing does not add it a
      // second time.
      if (!ss_Agenda.Appointments.CustomFieldMappings.Contains(mapping) && ss_Agenda.Appointments.CustomFieldMappings.Count == 0)
      {
        ss_Agenda.Appointments.CustomFieldMappings.Add(mapping);
      }

      ss_Agenda.Appointments.Mappings.AllDay = "ALLDAY";
      ss_Agenda.Appointments.Mappings.Description = "DESCRIPTION";
      ss_Agenda.Appointments.Mappings.End = "ENDTIME";
      ss_Agenda.Appointments.Mappings.Label = "LABEL";
      ss_Agenda.Appointments.Mappings.ResourceId = "USUARIOID";
      ss_Agenda.Appointments.Mappings.Location = "LOCATION";
      ss_Agenda.Appointments.Mappings.RecurrenceInfo = "RECURRENCEINFO";
      ss_Agenda.Appointments.Mappings.ReminderInfo = "REMINDERINFO";
      ss_Agenda.Appointments.Mappings.Start = "STARTTIME";
      ss_Agenda.Appointments.Mappings.Status = "STATUS";
      ss_Agenda.Appointments.Mappings.Subject = "SUBJECT";
      ss_Agenda.Appointments.Mappings.Type = "EVENTTYPE";

      // The data source is assigned after all mappings are set.
      ss_Agenda.Appointments.DataSource = bs_Appointments;
    }

    private void SetRulerTimeZone()
    {
      var view = sc_Agenda.ActiveView as DayView;
      // Only views that cast to DayView and have at least one time ruler get the 7:00 to 18:00
      // work time; other views are left unchanged.
      if (view != null && view.TimeRulers.Count > 0)
      {
        /*--- Set the work time interval of the day view ---*/
        view.WorkTime.Start = TimeSpan.FromHours(7);
        view.WorkTime.End = TimeSpan.FromHours(18);
      }
    }

    #endregion :: Private Methods ::


    #region ::  Handlers  ::

    /// <summary>
    /// Carries the worker argument for the resource load.
    /// </summary>
    private struct RecepcionistaResource
    {
      public Recepcionista Recepcionista { get; set; }
      public int ResourceId { get; set; }
    }

    /// <summary>
    /// Runs after any insert, change or delete in the storage and sends every pending row of the
    /// appointments table through the adapter.
    /// </summary>
    private void OnApptChangedInsertedDeleted(object sender, PersistentObjectsEventArgs e)
    {
      /*--- Update table from data adapter ---*/
      _appointmentsDataSetAdapter.Adapter.Update(_appointmentsDataSetAdapter.DataSet.Tables["dt_tbl_appointment"]);
    }

    private void ScAgendaInitAppointmentDisplayText(object sender, AppointmentDisplayTextEventArgs e)
    {
      // Only appointments with a non-empty PACIENTEID get the patient's name; others keep their
      // default text. The name is looked up on each display-text request.
      if (e.Appointment.CustomFields["PACIENTEID"] != null && e.Appointment.CustomFields["PACIENTEID"].ToString() != String.Empty)
      {
        e.Text = String.Format("Consulta: {0}", _pacienteService.GetPacienteFullName(Convert.ToInt32(e.Appointment.CustomFields["PACIENTEID"])));
      }
    }

    private void BackgroundWorkerAppointmentsDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // Runs off the UI thread; the argument is the boxed int passed by LoadAppointments.
      var resourceId = (int)e.Argument;
      e.Result = _agendaDataService.LoadAppointmentsAdapter(_medico, _recepcionista, resourceId, _appointmentCutOffDateInDays);
    }

    private void BackgroundWorkerAppointmentsRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      // Runs on the UI thread and restores the button before the error check, so it is re-enabled
      // even when the load fails.
      btn_Refresh.Text = "Actualizar Agenda";
      btn_Refresh.Enabled = true;

      if (e.Error != null)
      {
        MessageBox.Show(String.Format("Un error se ha producido al cargar las citas.\n\n{0}", e.Error.Message), Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        // On error the previous adapter and bindings stay in place.
        return;
      }

      _appointmentsDataSetAdapter = (DataSetAdapter)e.Result;
      BindAppointments();
    }

    private void BackgroundWorkerResourcesDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      var argument = (RecepcionistaResource)e.Argument;
      e.Result = _agendaDataService.LoadResources(argument.Recepcionista, argument.ResourceId);
    }

    private void BackgroundWorkerResourcesRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      if (e.Error != null)
      {
        MessageBox.Show(String.Format("Un error se ha producido al cargar los recursos de la agenda.\n\n{0}", e.Error.Message), Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // On success the storage's resources are cleared and rebound from the returned DataSet.
      BindResources((DataSet)e.Result);
    }

    private void btn_Refresh_Click(object sender, EventArgs e)
    {
      LoadAppointments(_resourceId);
    }

    private void ScAgendaEditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
    {
      // Only new appointments are checked against the limit; existing ones open directly.
      if (ss_Agenda.Appointments.IsNewAppointment(e.Appointment))
      {
        var month = e.Appointment.Start.Month;
        var year = e.Appointment.Start.Year;
        int noOfConsultas;
        // The limit is checked for the month and year of the appointment start; noOfConsultas
        // receives the current count shown in the message.
        var activacionCitas = _activacionDataProvider.NeedsActivationAgenda(month, year, out noOfConsultas);
        if (activacionCitas)
        {
          var activacion = _activacionDataProvider.Activacion;
          var licenseService = new CV.Data.DataProvider.License.LicenseService(activacion.Type);
          var bodyText =
            String.Format(
              "Tu licencia actual te permite ingresar un máximo de {0} citas por mes. En este momento ya existen {1} citas. \r\n\r\n Para poder ingresar más citas, deberás actualizar a una licencia con mayor capacidad, eliminar las citas que ya no necesites ó crear la cita en otro mes.",
              licenseService.GetMaxNoOfConsultasPerMonth(), noOfConsultas);
          XtraMessageBox.Show(bodyText, Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          // Marking the event handled without a dialog keeps the built-in form from opening, so no
          // appointment is created.
          e.Handled = true;
          return;
        }
      }

      var schedulerControl = (SchedulerControl)sender;
      // The form is disposed as soon as the modal dialog closes; its result is handed back to the
      // scheduler.
      using (var form = new OutlookAppointmentForm(schedulerControl, e.Appointment, e.OpenRecurrenceForm, _usuario, _resourceId, _pacienteId))
      {
        e.DialogResult = form.ShowDialog();
        e.Handled = true;
      }
    }

    private void sc_Agenda_ActiveViewChanged(object sender, EventArgs e)
    {
      SetRulerTimeZone();
    }

    private void btnNewAppointment_Click(object sender, EventArgs e)
    {
      // The new appointment spans the interval currently selected in the scheduler.
      var apt = sc_Agenda.DataStorage.CreateAppointment(AppointmentType.Normal);
      apt.Start = sc_Agenda.SelectedInterval.Start;
      apt.End = sc_Agenda.SelectedInterval.End;

      sc_Agenda.ShowEditAppointmentForm(apt);
    }

    #endregion :: Handlers ::
  }
}
