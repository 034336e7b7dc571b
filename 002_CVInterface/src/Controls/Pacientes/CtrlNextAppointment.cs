/*
 * Loads a scheduler agenda on two background workers, binds it to the DevExpress scheduler
 * storage, and selects the given patient's next appointment. CtrlNextAppointmentInit must run
 * after construction: it creates the services, reads the cut-off days setting, stores the user,
 * resource and patient, starts both workers and sets up the view. The appointment worker's result
 * becomes the adapter that BindAppointments binds from. OnApptChangedInsertedDeleted later writes
 * storage edits back through that same adapter. New appointments pass a monthly activation check
 * before the custom edit form opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils.Extensions;
using CV.Core.Entities;
using CV.Core.Models;
using CV.Data.DataProvider;
using CV.Data.DataSets;
using CV.Data.Model;
using CV.Interface.Classes;
using CV.Interface.Properties;
using CV.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;

namespace CV.Interface.Controls.Pacientes
{
  // The entity, not the CV.Interface.Controls.Recepcionista namespace of the receptionist controls.
  using Recepcionista = CV.Core.Entities.Recepcionista;

  public partial class CtrlNextAppointment : XtraUserControl
  {
    #region ::  Fields  ::

    /// <summary>
    /// Filled by SetUser with `as` casts, so each is null when the user is not of that type; both
    /// go to the agenda service.
    /// </summary>
    private Medico _medico;
    private Paciente _paciente;
    private Recepcionista _recepcionista;
    private Usuario _usuario;
    private int _resourceId;
    private int _pacienteId;

    /// <summary>
    /// Null until the appointment worker first completes without error; it holds both the bound
    /// DataSet and the adapter that writes changes back.
    /// </summary>
    private DataSetAdapter _appointmentsDataSetAdapter;
    private AgendaService _agendaDataService;
    private Functions _functions;
    private PacienteService _pacienteService;
    private MedicoService _medicoService;
    private CVConfigurationService _configuracion;
    private ActivacionDataProvider _activacionDataProvider;

    private Boolean _bwAppointmentsCompleted;
    private Boolean _bwResourcesCompleted;

    private const int ProgressBarStepValue = 33;
    private const int DefaultCutOffDate = 30;
    /// <summary>
    /// Number of days handed to the agenda service when loading appointments; falls back to
    /// DefaultCutOffDate when the setting does not parse.
    /// </summary>
    private int _appointmentCutOffDateInDays;

    #endregion ::  Fields  ::


    #region ::  Constructors  ::

    public CtrlNextAppointment()
    {
      InitializeComponent();
    }

    #endregion ::  Constructors  ::


    #region :: Public Methods :: 

    /// <summary>
    /// Order matters: the services, user fields and cut-off days must be set before the workers
    /// start, because the worker threads read them. Exceptions thrown here are shown in a message
    /// box. Errors inside the workers surface in their completion handlers instead.
    /// </summary>
    public void CtrlNextAppointmentInit(Usuario usuario, int resourceId, int pacienteId)
    {
      try
      {
        _agendaDataService = new AgendaService();
        _medicoService = new MedicoService();
        _pacienteService = new PacienteService();
        _functions = new Functions();
        _configuracion = new CVConfigurationService();
        _activacionDataProvider = new ActivacionDataProvider();

        // TryParse writes 0 on failure, so it is overwritten: a setting of "45" gives 45 days,
        // while a non-numeric value gives 30.
        if (!Int32.TryParse(_configuracion.Get(ConfigCvCategoria.CitasNumeroDiasPreagendado).Valor,out _appointmentCutOffDateInDays))
        {
          _appointmentCutOffDateInDays = DefaultCutOffDate;
        }

        _resourceId = resourceId;
        _pacienteId = pacienteId;
        SetUser(usuario);
        _paciente = _pacienteService.Get(pacienteId);

        // Both loads are asynchronous, so LoadForm runs before any data is bound.
        LoadAppointments(resourceId);
        LoadResources(resourceId);
        LoadForm();
      }
      catch (Exception ex)
      {
        MessageBox.Show(String.Format("Un error se ha producido al cargar el módulo 'Agenda'.\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    #endregion :: Public Methods ::


    #region :: Private Methods ::

    private void LoadForm()
    {
      
      Text = String.Format("Citas - {0}",_paciente.PacienteFullName);
      // The scheduler opens in day view on the date seven days from now, while the date navigator
      // is set to today.
      sc_Agenda.ActiveViewType = SchedulerViewType.Day;
      dn_Agenda.DateTime = DateTime.Now;
      sc_Agenda.Start = DateTime.Now.AddDays(7);

      /*--- Set the time ruler to start at 6am ---*/
      sc_Agenda.DayView.TopRowTime = new TimeSpan(6, 0, 0);
    }

    private void SetUser(Usuario usuario)
    {
      _usuario = usuario;

      _medico = usuario as Medico;
      _recepcionista = usuario as Recepcionista;
    }

    private void LoadResources(int resourceId)
    {
      if (!backgroundWorker_Resources.IsBusy)
      {
        // RunWorkerAsync takes a single argument, so the receptionist and the resource id travel
        // together in this struct.
        var recepcionista = new RecepcionistaResource { Recepcionista = _recepcionista, ResourceId = resourceId };

        _bwResourcesCompleted = false;

        backgroundWorker_Resources.RunWorkerAsync(recepcionista);
      }
    }

    private void BindResources(DataSet dataSet)
    {
      // Existing resources are cleared before rebinding, so a reload replaces them rather than
      // adding to them.
      ss_Agenda.Resources.Clear();

      var resources = new List<MyResource>();
      foreach (DataRow row in dataSet.Tables["dt_tbl_resource"].Rows)
      {
        // USUARIOID becomes the resource ID, matching the appointment ResourceId mapping below so
        // each appointment lands under its user's resource.
        var resource = new MyResource { ID = Convert.ToInt32(row["USUARIOID"]), Caption = row["RESOURCENAME"].ToString() };
        resources.Add(resource);
      }

      bs_Resources.DataSource = resources;
      bs_Resources.Position = 0;
      ss_Agenda.Resources.DataSource = bs_Resources;
      ss_Agenda.Resources.Mappings.Id = "ID";
      ss_Agenda.Resources.Mappings.Caption = "Caption";
    }

    private void LoadAppointments(int resourceId)
    {
      // While a load is running the call is skipped, not queued; the disabled button also blocks
      // repeat clicks.
      if (!backgroundWorker_Appointments.IsBusy)
      {
        /*--- Disable refresh button and show message ---*/
        btn_Refresh.Enabled = false;
        btn_Refresh.Text = "Actualizando Agenda ...";

        /*--- Set flag to false(incomplete) ---*/
        _bwAppointmentsCompleted = false;

        backgroundWorker_Appointments.RunWorkerAsync(resourceId);
      }
    }

    private void BindAppointments()
    {
      // Nothing to bind before the first successful appointment load.
      if (_appointmentsDataSetAdapter == null)
        return;

      ss_Agenda.Appointments.Clear();

      bs_Appointments.DataSource = _appointmentsDataSetAdapter.DataSet;
      bs_Appointments.DataMember = "dt_tbl_appointment";
      bs_Appointments.Position = 0;

      var mapping = new AppointmentCustomFieldMapping("PACIENTEID", "PACIENTEID");
      // The mapping is added only while the collection is empty, so repeated refreshes do not add
      // it twice. PACIENTEID is read by the display-text handler and by the patient selection
      // after loading.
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

    /// <summary>
    /// Wired to the insert, change and delete events of the storage; each pushes pending row
    /// changes of the appointment table through the adapter's Update.
    /// </summary>
    private void OnApptChangedInsertedDeleted(object sender, PersistentObjectsEventArgs e)
    {
      /*--- Update table from data adapter ---*/
      _appointmentsDataSetAdapter.Adapter.Update(_appointmentsDataSetAdapter.DataSet.Tables["dt_tbl_appointment"]);
    }

    private void ScAgendaInitAppointmentDisplayText(object sender, AppointmentDisplayTextEventArgs e)
    {
      // Appointments with a non-empty PACIENTEID show "Consulta: " plus the patient's name,
      // fetched per appointment; others keep the default text.
      if (e.Appointment.CustomFields["PACIENTEID"] != null && e.Appointment.CustomFields["PACIENTEID"].ToString() != String.Empty)
      {
        var pacienteService = new PacienteService();
        e.Text = String.Format("Consulta: {0}", pacienteService.GetPacienteFullName(Convert.ToInt32(e.Appointment.CustomFields["PACIENTEID"])));
      }
    }

    private void SsAgendaFilterAppointment(object sender, PersistentObjectCancelEventArgs e)
    {
    }

    /// <summary>
    /// Runs on the worker thread and touches no controls; its adapter reaches the completion
    /// handler through e.Result.
    /// </summary>
    private void BackgroundWorkerAppointmentsDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      var resourceId = (int) e.Argument;
      var dataSetAdapter = _agendaDataService.LoadAppointmentsAdapter(_medico,_recepcionista, resourceId, _appointmentCutOffDateInDays);
     
      e.Result = dataSetAdapter;
    }

    /// <summary>
    /// Runs on the UI thread. On error the button is restored and nothing is rebound, so previously
    /// bound appointments stay in place.
    /// </summary>
    private void BackgroundWorkerAppointmentsRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      _bwAppointmentsCompleted = true;

      if (e.Error != null)
      {
        btn_Refresh.Text = "Actualizar Agenda";
        btn_Refresh.Enabled = true;
        MessageBox.Show(String.Format("Un error se ha producido al cargar las citas.\n\n{0}", e.Error.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      var dataSetAdapter = (DataSetAdapter)e.Result;
      _appointmentsDataSetAdapter = dataSetAdapter;

      BindAppointments();

      btn_Refresh.Text = "Actualizar Agenda";
      btn_Refresh.Enabled = true;

      // Searches from today through one year ahead, drops rows whose PACIENTEID is DBNull, and
      // selects the first match in the returned list for this patient.
      var allAppointments = ss_Agenda.GetAppointments(DateTime.Today, DateTime.Today.AddYears(1));
      var appointments = allAppointments.FindAll(x => !Convert.IsDBNull(x.CustomFields["PACIENTEID"]) && Convert.ToInt32(x.CustomFields["PACIENTEID"]) == _pacienteId);
      if (appointments != null && appointments.Count > 0)
      {
        var apt = appointments[0];
        sc_Agenda.ActiveView.SelectAppointment(apt);
      }

    }

    private void BackgroundWorkerResourcesDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      var argument = (RecepcionistaResource)e.Argument;
      var dataSet = _agendaDataService.LoadResources(argument.Recepcionista, argument.ResourceId);

      e.Result = dataSet;
    }

    /// <summary>
    /// On error nothing is rebound and the previous resources remain.
    /// </summary>
    private void BackgroundWorkerResourcesRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      _bwResourcesCompleted = true;

      if (e.Error != null)
      {
        MessageBox.Show(String.Format("Un error se ha producido al cargar los recursos.\n\n{0}", e.Error.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      var dataSet = (DataSet)e.Result;
      BindResources(dataSet);
    }

    private void SetRulerTimeZone()
    {
      // Applies only when the active view is a DayView with at least one time ruler; work time
      // becomes 7:00 to 18:00.
      var view = sc_Agenda.ActiveView as DayView;
      if (view != null && view.TimeRulers.Count > 0)
      {
        /*--- Set the work time interval of the day view ---*/
        view.WorkTime.Start = TimeSpan.FromHours(7);
        view.WorkTime.End = TimeSpan.FromHours(18);
      }
    }

    #endregion :: Private Methods ::


    #region ::  Handlers  ::

    private struct RecepcionistaResource
    {
      public Recepcionista Recepcionista { get; set; }
      public int ResourceId { get; set; }
    }

    /// <summary>
    /// Reloads appointments only, using the resource id stored at init.
    /// </summary>
    private void btn_Refresh_Click(object sender, EventArgs e)
    {
       LoadAppointments(_resourceId );
    }

    private void schedulerControl1_EditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
    {
	  // Only new appointments are checked; editing an existing one skips the monthly limit. The
	  // month and year come from the appointment's start.
	  if (ss_Agenda.Appointments.IsNewAppointment(e.Appointment))
	  {
	    var month = e.Appointment.Start.Month;
	    var year = e.Appointment.Start.Year;
	    int noOfConsultas;
	    var activacionCitas = _activacionDataProvider.NeedsActivationAgenda(month,year,out noOfConsultas);
	    if (activacionCitas)
	    {
		  // The maximum shown in the warning comes from the license type of the current
		  // activation; noOfConsultas is the count already in that month.
		  var service = new ActivacionDataProvider();
		  var activacion = service.Activacion;
		  var licenseService = new CV.Data.DataProvider.License.LicenseService(activacion.Type);
		  var bodyText =
			String.Format(
			  "Tu licencia actual te permite ingresar un máximo de {0} citas por mes. En este momento ya existen {1} citas. \r\n\r\n Para poder ingresar más citas, deberás actualizar a una licencia con mayor capacidad, eliminar las citas que ya no necesites ó crear la cita en otro mes.",
			  licenseService.GetMaxNoOfConsultasPerMonth(), noOfConsultas);
		  XtraMessageBox.Show(bodyText, Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		  // Marking the event handled with an early return keeps both the custom form and the
		  // built-in form from opening.
		  e.Handled = true;
		  return;
	    }
	  }

	  var schedulerControl = (SchedulerControl)sender;
      // The custom form replaces the built-in editor; its dialog result is passed back and Handled
      // stops the default form.
      using (var form = new OutlookAppointmentForm(schedulerControl, e.Appointment, e.OpenRecurrenceForm,_usuario,_resourceId,_pacienteId))
      {
        e.DialogResult = form.ShowDialog();
        e.Handled = true;
      }
    }

    private void sc_Agenda_ActiveViewChanged(object sender, EventArgs e)
    {
      // Work time lives on each view, so it is reapplied every time the view switches.
      SetRulerTimeZone();
    }

    private void btnNewAppointment_Click(object sender, EventArgs e)
    {
      // The appointment spans the currently selected interval. ShowEditAppointmentForm raises
      // EditAppointmentFormShowing, so this path goes through the handler above.
      var apt = sc_Agenda.DataStorage.CreateAppointment(AppointmentType.Normal);
	    apt.Start = sc_Agenda.SelectedInterval.Start;
      apt.End = sc_Agenda.SelectedInterval.End;

      sc_Agenda.ShowEditAppointmentForm(apt);
    }

    #endregion :: Handlers ::

  }
}
