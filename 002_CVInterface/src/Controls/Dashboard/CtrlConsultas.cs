/*
 * Shows a doctor's appointments for the current day in a grid and opens the selected patient's
 * record. CtrlConsultasInit stores the user, starts a BackgroundWorker load and starts a
 * one-minute timer. The refresh button and each timer tick call the same load, which is skipped
 * while a load is still running. The worker's DataSet is bound on the UI thread to a
 * SchedulerStorage through a BindingSource. ToDataSet then reads the storage back, keeps only
 * today's appointments that have a patient id, and that table feeds the grid, from which a
 * double-click or the button opens the focused patient as an MDI child of the main form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Core.Models;
using CV.Data.DataProvider;
using CV.Interface.Classes;
using CV.Interface.Pacientes;
using CV.Services;
using CV.Services.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace CV.Interface.Controls.Dashboard
{
    public partial class CtrlConsultas : XtraUserControl
    {
        /// <summary>
        /// Passed unchanged as the last argument to LoadAppointmentsDataSet on every load.
        /// </summary>
        private const int DefaultCutOffDate = 30;

        #region Attributes
        private Medico _medico;
        private Usuario _usuario;
        private readonly AgendaService _agendaDataService;
        private readonly PacienteService _pacienteService;

        /// <summary>
        /// Set once the unbound FOTO column exists, so later rebinds on each refresh don't add it
        /// again.
        /// </summary>
        private bool _fotoColumnLoaded;
        /// <summary>
        /// Public field, so code outside the control can reach the timer; SetRefreshTimer hooks and
        /// starts it.
        /// </summary>
        public System.Windows.Forms.Timer RefreshAppointmentsTimer;
        #endregion

        #region Constructors
        public CtrlConsultas()
        {
            InitializeComponent();
            _agendaDataService = new AgendaService();
            _pacienteService = new PacienteService();

            // 60000 ms gives one reload per minute once SetRefreshTimer starts the timer.
            RefreshAppointmentsTimer = new System.Windows.Forms.Timer { Interval = 60000 };
        }
        #endregion

        #region Functionality Methods
        public void CtrlConsultasInit(Usuario usuario)
        {
            // The as-cast leaves _medico null when the user is not a Medico, and the worker
            // receives that value as its argument.
            _medico = usuario as Medico;
            _usuario = usuario;

            gridViewConsultas.CustomUnboundColumnData += GridViewConsultasCustomUnboundColumnData;
            LoadAppointmentsAsync();
            SetRefreshTimer();
        }

        private void LoadAppointmentsAsync()
        {
            // A load requested while the worker runs (timer tick or button) is dropped, not
            // queued; the button stays disabled until RunWorkerCompleted restores it.
            if (backgroundWorkerAppointments.IsBusy == false)
            {
                btnRefresh.Enabled = false;
                btnRefresh.Text = "Actualizando listado ...";

                backgroundWorkerAppointments.RunWorkerAsync(_medico);
            }
        }

        private void BindAppointmentsGrid(DataSet dataset)
        {
            // Clearing both before assigning detaches the grid from the previous DataSet, so it
            // binds to the freshly built one on each refresh.
            gridControlConsultas.DataSource = null;
            gridControlConsultas.DataMember = null;

            gridControlConsultas.DataSource = dataset;
            gridControlConsultas.DataMember = "dt_tbl_appointment";

            // Must run before FOTO is configured below, because the column indexer looks it up by
            // field name.
            AddUnboundColumnFoto();

            // These field names must match the columns ToDataSet creates; FOTO is the only unbound
            // one.
            gridViewConsultas.Columns["FOTO"].Caption = "Fotografía";
            gridViewConsultas.Columns["FOTO"].ColumnEdit = new RepositoryItemPictureEdit();
            gridViewConsultas.Columns["FOTO"].Width = 100;

            gridViewConsultas.Columns["SUBJECT"].Caption = "Título";
            gridViewConsultas.Columns["SUBJECT"].Width = 70;

            gridViewConsultas.Columns["PACIENTE"].Caption = "Paciente";
            gridViewConsultas.Columns["PACIENTE"].Width = 100;

            gridViewConsultas.Columns["STARTTIME"].Caption = "Hora";
            gridViewConsultas.Columns["STARTTIME"].Width = 50;

            gridViewConsultas.Columns["STARTTIME"].DisplayFormat.FormatType = FormatType.DateTime;
            gridViewConsultas.Columns["STARTTIME"].DisplayFormat.FormatString = "HH:mm";

            gridViewConsultas.Columns["USUARIOID"].Visible = false;
            gridViewConsultas.Columns["PACIENTEID"].Visible = false;
            gridViewConsultas.Columns["ENDTIME"].Visible = false;
            gridViewConsultas.Columns["DESCRIPTION"].Visible = false;

            // Sorted by start time, then by patient name where several appointments share a time.
            gridViewConsultas.Columns["STARTTIME"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            gridViewConsultas.Columns["PACIENTE"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

            gridViewConsultas.BestFitColumns();
            // 100-pixel rows leave room for the picture editor in the FOTO column.
            gridViewConsultas.RowHeight = 100;
        }

        private void AddUnboundColumnFoto()
        {
            if (_fotoColumnLoaded == false)
            {
                var unboundFotoColumn = gridViewConsultas.Columns.AddField("FOTO");

                // Using the current column count places the new column after all the bound ones.
                unboundFotoColumn.VisibleIndex = gridViewConsultas.Columns.Count;
                unboundFotoColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
                unboundFotoColumn.OptionsColumn.AllowEdit = false;
                unboundFotoColumn.AppearanceCell.BackColor = Color.LemonChiffon;

                _fotoColumnLoaded = true;
            }
        }

        private void OpenExpediente()
        {
            int pacienteId = GetSelectedExpediente();

            // GetSelectedExpediente returns 0 when no row is focused; negative ids are ignored
            // too.
            if (pacienteId <= 0)
                return;

            string pacienteName = ((IPacienteService)_pacienteService).GetPacienteFullName(pacienteId);
            string formCaption = $"Expediente: {pacienteName}";

            var mainForm = (MainForm)Parent.Parent.Parent.Parent.FindForm();

            // When a matching child is already open, OpenNewForm has activated it and returns
            // false, so no second copy is created.
            if (OpenNewForm(mainForm, nameof(FrmPacientes), formCaption) == false)
                return;

            var frmExp = new FrmPacientes(_usuario, pacienteId, false);

            // The form can end up disposed during its own construction; in that case it is neither
            // parented nor shown.
            if (frmExp.IsDisposed)
                return;

            frmExp.MdiParent = mainForm;
            frmExp.Show();
        }

        private int GetSelectedExpediente()
        {
            int expedienteId = 0;

            // GetDataRow yields null when nothing is focused or the grid is empty, leaving the id
            // at 0.
            DataRow row = gridViewConsultas.GetDataRow(gridViewConsultas.FocusedRowHandle);

            if (row != null)
                expedienteId = Convert.ToInt32(row["PACIENTEID"]);

            return expedienteId;
        }

        private bool OpenNewForm(XtraForm mdiParent, string mdiChildName, string formCaption)
        {
            Functions functions = new Functions();
            OpenFormModel frmOpen = functions.OpenNewForm(mdiParent, mdiChildName, formCaption);

            // IndexOfOpenedForm is used as an index into the MdiChildren of the same parent that
            // was passed in.
            if (frmOpen.IsFormAlreadyOpen)
                mdiParent.MdiChildren[frmOpen.IndexOfOpenedForm].Activate();

            return frmOpen.IsFormAlreadyOpen == false;
        }

        private void SetRefreshTimer()
        {
            // Each call adds another Tick handler to the same timer.
            RefreshAppointmentsTimer.Tick += AppointmentsTimerTick;
            RefreshAppointmentsTimer.Start();
        }

        private void BindAppointments(DataSet appointmentsDataSet)
        {
            // A null set comes from a failed worker run; the storage and grid then keep the data
            // from the previous load.
            if (appointmentsDataSet == null)
                return;

            if (bs_Appointments.DataMember == null)
                return;

            ss_Agenda.Appointments.Clear();
            bs_Appointments.DataSource = appointmentsDataSet;
            bs_Appointments.DataMember = "dt_tbl_appointment";
            bs_Appointments.Position = 0;

            // This is the only custom field mapping added, which is why ToDataSet reads the
            // patient id as CustomFields[0].
            var customFieldMapping = new AppointmentCustomFieldMapping("PACIENTEID", "PACIENTEID");

            // Because of the Count check, the mapping is added only on the first bind; later
            // refreshes find one already present.
            if (ss_Agenda.Appointments.CustomFieldMappings.Contains(customFieldMapping) == false && ss_Agenda.Appointments.CustomFieldMappings.Count == 0)
                ss_Agenda.Appointments.CustomFieldMappings.Add(customFieldMapping);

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

            // The storage has to be bound before ToDataSet runs, since that method reads
            // Appointments.Items.
            ss_Agenda.Appointments.DataSource = bs_Appointments;
            BindAppointmentsGrid(ToDataSet());
        }
        #endregion

        #region Events
        private void AppointmentsTimerTick(object sender, EventArgs e)
        {
            LoadAppointmentsAsync();
        }

        private void GridViewConsultasCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                object cellValue = e.Row;
            }
        }

        private void BackgroundWorkerAppointmentsDoWork(object sender, DoWorkEventArgs e)
        {
            var foundDoctor = (Medico)e.Argument;

            // Every load waits two seconds on the worker thread before querying.
            Thread.Sleep(2000);

            // Runs off the UI thread; any exception thrown here reaches RunWorkerCompleted as
            // e.Error.
            DataSet dataSet = _agendaDataService.LoadAppointmentsDataSet(foundDoctor, null, foundDoctor.Id, DefaultCutOffDate);

            e.Result = dataSet;
        }

        private void BackgroundWorkerAppointmentsRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reading e.Result when e.Error is set would throw, so the error case becomes null,
            // which BindAppointments ignores.
            var appointmentsDataSet = e.Error == null ? (DataSet)e.Result : null;

            BindAppointments(appointmentsDataSet);

            // Runs on the UI thread and restores the button that LoadAppointmentsAsync disabled,
            // whether or not the load succeeded.
            btnRefresh.Text = "Actualizar Listado";
            btnRefresh.Enabled = true;
        }

        private void BtnOpenExpedienteClick(object sender, EventArgs e)
        {
            OpenExpediente();
        }

        private void GridControlConsultasDoubleClick(object sender, EventArgs e)
        {
            OpenExpediente();
        }
        #endregion

        private DataSet ToDataSet()
        {
            var dataset = new DataSet();
            string datatableName = "dt_tbl_appointment";
            dataset.Tables.Add(new DataTable(datatableName));

            DataColumn pacienteIdColumn = new DataColumn("PACIENTEID", typeof(int));
            DataColumn descriptionColumn = new DataColumn("DESCRIPTION", typeof(string));
            DataColumn endtimeColumn = new DataColumn("ENDTIME", typeof(DateTime));
            DataColumn starttimeColumn = new DataColumn("STARTTIME", typeof(DateTime));
            DataColumn subjectColumn = new DataColumn("SUBJECT", typeof(string));
            DataColumn usuariOidColumn = new DataColumn("USUARIOID", typeof(int));
            DataColumn pacienteColumn = new DataColumn("PACIENTE", typeof(string));

            dataset.Tables[datatableName].Columns.Add(pacienteIdColumn);
            dataset.Tables[datatableName].Columns.Add(endtimeColumn);
            dataset.Tables[datatableName].Columns.Add(descriptionColumn);
            dataset.Tables[datatableName].Columns.Add(starttimeColumn);
            dataset.Tables[datatableName].Columns.Add(subjectColumn);
            dataset.Tables[datatableName].Columns.Add(usuariOidColumn);
            dataset.Tables[datatableName].Columns.Add(pacienteColumn);

            // The window runs from today 00:00 to tomorrow 00:00: an appointment from 09:00 to
            // 09:30 today is kept, while one from 23:30 to 00:30 the next day is skipped because
            // its End passes dateTo.
            DateTime dateFrom = DateTime.Today;
            DateTime dateTo = DateTime.Today.AddDays(1);

            foreach (Appointment item in ss_Agenda.Appointments.Items)
            {
                if (item.Start < dateFrom || item.End > dateTo)
                    continue;

                var row = dataset.Tables[datatableName].NewRow();

                object customField = item.CustomFields[0];
                string customFieldString = customField == null ? string.Empty : customField.ToString();
                // Empty or non-numeric values fail the parse; only positive patient ids produce a
                // row, so appointments without a patient never reach the grid.
                bool isCustomFieldInt = int.TryParse(customFieldString, out int customFieldInt);

                if (isCustomFieldInt && customFieldInt > 0)
                {
                    // One patient lookup is made for each appointment that is kept.
                    Paciente foundPaciente = _pacienteService.Get(Convert.ToInt32(customFieldInt));

                    row["PACIENTEID"] = customFieldInt;
                    row["PACIENTE"] = foundPaciente.NombreApellido;
                    row["DESCRIPTION"] = item.Description;
                    row["ENDTIME"] = item.End;
                    row["STARTTIME"] = item.Start;
                    row["SUBJECT"] = item.Subject;
                    row["USUARIOID"] = item.ResourceId;

                    dataset.Tables[datatableName].Rows.Add(row);
                }
            }

            // Marks all added rows Unchanged before the set is handed to the grid.
            dataset.AcceptChanges();

            return dataset;
        }

        private void BtnRefreshClick(object sender, EventArgs e)
        {
            LoadAppointmentsAsync();
        }
    }
}
