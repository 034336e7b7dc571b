namespace CV.Interface
{
  partial class FrmScheduler
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
      DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
      DevExpress.XtraScheduler.TimeRuler timeRuler3 = new DevExpress.XtraScheduler.TimeRuler();
      this.sc_Agenda = new DevExpress.XtraScheduler.SchedulerControl();
      this.ss_Agenda = new DevExpress.XtraScheduler.SchedulerDataStorage(this.components);
      this.panelControl_Right = new DevExpress.XtraEditors.PanelControl();
      this.dn_Agenda = new DevExpress.XtraScheduler.DateNavigator();
      this.btn_Refresh = new DevExpress.XtraEditors.SimpleButton();
      this.btnNewAppointment = new DevExpress.XtraEditors.SimpleButton();
      this.bs_Resources = new System.Windows.Forms.BindingSource(this.components);
      this.bs_Appointments = new System.Windows.Forms.BindingSource(this.components);
      this.backgroundWorker_Appointments = new System.ComponentModel.BackgroundWorker();
      this.backgroundWorker_Resources = new System.ComponentModel.BackgroundWorker();
      ((System.ComponentModel.ISupportInitialize)(this.sc_Agenda)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ss_Agenda)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Right)).BeginInit();
      this.panelControl_Right.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dn_Agenda)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bs_Resources)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bs_Appointments)).BeginInit();
      this.SuspendLayout();
      // 
      // sc_Agenda
      // 
      this.sc_Agenda.DataStorage = this.ss_Agenda;
      this.sc_Agenda.Dock = System.Windows.Forms.DockStyle.Fill;
      this.sc_Agenda.Location = new System.Drawing.Point(0, 0);
      this.sc_Agenda.Name = "sc_Agenda";
      this.sc_Agenda.Size = new System.Drawing.Size(694, 501);
      this.sc_Agenda.TabIndex = 0;
      this.sc_Agenda.Text = "schedulerControl1";
      this.sc_Agenda.Views.DayView.TimeRulers.Add(timeRuler1);
      this.sc_Agenda.Views.FullWeekView.Enabled = true;
      this.sc_Agenda.Views.FullWeekView.TimeRulers.Add(timeRuler2);
      this.sc_Agenda.Views.GanttView.Enabled = false;
      this.sc_Agenda.Views.WeekView.Enabled = false;
      this.sc_Agenda.Views.WorkWeekView.TimeRulers.Add(timeRuler3);
      this.sc_Agenda.ActiveViewChanged += new System.EventHandler(this.sc_Agenda_ActiveViewChanged);
      this.sc_Agenda.InitAppointmentDisplayText += new DevExpress.XtraScheduler.AppointmentDisplayTextEventHandler(this.ScAgendaInitAppointmentDisplayText);
      this.sc_Agenda.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.ScAgendaEditAppointmentFormShowing);
      // 
      // ss_Agenda
      // 
      this.ss_Agenda.AppointmentDependencies.AutoReload = false;
      this.ss_Agenda.AppointmentsInserted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.OnApptChangedInsertedDeleted);
      this.ss_Agenda.AppointmentsChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.OnApptChangedInsertedDeleted);
      this.ss_Agenda.AppointmentsDeleted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.OnApptChangedInsertedDeleted);
      // 
      // panelControl_Right
      // 
      this.panelControl_Right.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl_Right.Controls.Add(this.dn_Agenda);
      this.panelControl_Right.Controls.Add(this.btn_Refresh);
      this.panelControl_Right.Controls.Add(this.btnNewAppointment);
      this.panelControl_Right.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelControl_Right.Location = new System.Drawing.Point(694, 0);
      this.panelControl_Right.Name = "panelControl_Right";
      this.panelControl_Right.Padding = new System.Windows.Forms.Padding(4);
      this.panelControl_Right.Size = new System.Drawing.Size(230, 501);
      this.panelControl_Right.TabIndex = 1;
      // 
      // dn_Agenda
      // 
      this.dn_Agenda.CalendarAppearance.DayCellSpecial.FontStyleDelta = System.Drawing.FontStyle.Bold;
      this.dn_Agenda.CalendarAppearance.DayCellSpecial.Options.UseFont = true;
      this.dn_Agenda.Dock = System.Windows.Forms.DockStyle.Top;
      this.dn_Agenda.FirstDayOfWeek = System.DayOfWeek.Sunday;
      this.dn_Agenda.Location = new System.Drawing.Point(4, 64);
      this.dn_Agenda.Name = "dn_Agenda";
      this.dn_Agenda.SchedulerControl = this.sc_Agenda;
      this.dn_Agenda.TabIndex = 2;
      // 
      // btn_Refresh
      // 
      this.btn_Refresh.Dock = System.Windows.Forms.DockStyle.Top;
      this.btn_Refresh.Location = new System.Drawing.Point(4, 34);
      this.btn_Refresh.Name = "btn_Refresh";
      this.btn_Refresh.Size = new System.Drawing.Size(222, 30);
      this.btn_Refresh.TabIndex = 1;
      this.btn_Refresh.Text = "Actualizar Agenda";
      this.btn_Refresh.Click += new System.EventHandler(this.btn_Refresh_Click);
      // 
      // btnNewAppointment
      // 
      this.btnNewAppointment.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnNewAppointment.Location = new System.Drawing.Point(4, 4);
      this.btnNewAppointment.Name = "btnNewAppointment";
      this.btnNewAppointment.Size = new System.Drawing.Size(222, 30);
      this.btnNewAppointment.TabIndex = 0;
      this.btnNewAppointment.Text = "Nueva Cita";
      this.btnNewAppointment.Click += new System.EventHandler(this.btnNewAppointment_Click);
      // 
      // backgroundWorker_Appointments
      // 
      this.backgroundWorker_Appointments.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerAppointmentsDoWork);
      this.backgroundWorker_Appointments.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerAppointmentsRunWorkerCompleted);
      // 
      // backgroundWorker_Resources
      // 
      this.backgroundWorker_Resources.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerResourcesDoWork);
      this.backgroundWorker_Resources.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerResourcesRunWorkerCompleted);
      // 
      // FrmScheduler
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(924, 501);
      this.Controls.Add(this.sc_Agenda);
      this.Controls.Add(this.panelControl_Right);
      this.Name = "FrmScheduler";
      this.Text = "Agenda de Citas";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      ((System.ComponentModel.ISupportInitialize)(this.sc_Agenda)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ss_Agenda)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Right)).EndInit();
      this.panelControl_Right.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dn_Agenda)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bs_Resources)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bs_Appointments)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraScheduler.SchedulerControl sc_Agenda;
    private DevExpress.XtraScheduler.SchedulerDataStorage ss_Agenda;
    private DevExpress.XtraEditors.PanelControl panelControl_Right;
    private DevExpress.XtraScheduler.DateNavigator dn_Agenda;
    private DevExpress.XtraEditors.SimpleButton btn_Refresh;
    private DevExpress.XtraEditors.SimpleButton btnNewAppointment;
    private System.Windows.Forms.BindingSource bs_Resources;
    private System.Windows.Forms.BindingSource bs_Appointments;
    private System.ComponentModel.BackgroundWorker backgroundWorker_Appointments;
    private System.ComponentModel.BackgroundWorker backgroundWorker_Resources;
  }
}
