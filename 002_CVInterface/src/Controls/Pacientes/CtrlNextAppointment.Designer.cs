namespace CV.Interface.Controls.Pacientes
{
  partial class CtrlNextAppointment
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

    #region Component Designer generated code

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlNextAppointment));
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
      this.btn_Refresh = new DevExpress.XtraEditors.SimpleButton();
      this.dn_Agenda = new DevExpress.XtraScheduler.DateNavigator();
      this.sc_Agenda = new DevExpress.XtraScheduler.SchedulerControl();
      this.ss_Agenda = new DevExpress.XtraScheduler.SchedulerDataStorage(this.components);
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.bs_Resources = new System.Windows.Forms.BindingSource(this.components);
      this.bs_Appointments = new System.Windows.Forms.BindingSource(this.components);
      this.backgroundWorker_Appointments = new System.ComponentModel.BackgroundWorker();
      this.backgroundWorker_Resources = new System.ComponentModel.BackgroundWorker();
      this.btnNewAppointment = new DevExpress.XtraEditors.SimpleButton();
      this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
      this.layoutControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dn_Agenda)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dn_Agenda.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sc_Agenda)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ss_Agenda)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bs_Resources)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bs_Appointments)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.layoutControl2);
      this.layoutControl1.Controls.Add(this.sc_Agenda);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1186, 253, 650, 400);
      this.layoutControl1.Root = this.Root;
      this.layoutControl1.Size = new System.Drawing.Size(814, 364);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // layoutControl2
      // 
      this.layoutControl2.Controls.Add(this.btnNewAppointment);
      this.layoutControl2.Controls.Add(this.btn_Refresh);
      this.layoutControl2.Controls.Add(this.dn_Agenda);
      this.layoutControl2.Location = new System.Drawing.Point(590, 2);
      this.layoutControl2.Name = "layoutControl2";
      this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(965, 367, 650, 400);
      this.layoutControl2.Root = this.layoutControlGroup1;
      this.layoutControl2.Size = new System.Drawing.Size(222, 360);
      this.layoutControl2.TabIndex = 5;
      this.layoutControl2.Text = "layoutControl2";
      // 
      // btn_Refresh
      // 
      this.btn_Refresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Refresh.ImageOptions.Image")));
      this.btn_Refresh.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.btn_Refresh.Location = new System.Drawing.Point(2, 32);
      this.btn_Refresh.Name = "btn_Refresh";
      this.btn_Refresh.Size = new System.Drawing.Size(218, 26);
      this.btn_Refresh.StyleController = this.layoutControl2;
      this.btn_Refresh.TabIndex = 5;
      this.btn_Refresh.Text = "Actualizar";
      this.btn_Refresh.Click += new System.EventHandler(this.btn_Refresh_Click);
      // 
      // dn_Agenda
      // 
      this.dn_Agenda.CalendarAppearance.DayCellSpecial.FontStyleDelta = System.Drawing.FontStyle.Bold;
      this.dn_Agenda.CalendarAppearance.DayCellSpecial.Options.UseFont = true;
      this.dn_Agenda.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dn_Agenda.FirstDayOfWeek = System.DayOfWeek.Sunday;
      this.dn_Agenda.Location = new System.Drawing.Point(2, 62);
      this.dn_Agenda.Name = "dn_Agenda";
      this.dn_Agenda.SchedulerControl = this.sc_Agenda;
      this.dn_Agenda.Size = new System.Drawing.Size(218, 296);
      this.dn_Agenda.StyleController = this.layoutControl2;
      this.dn_Agenda.TabIndex = 4;
      // 
      // sc_Agenda
      // 
      this.sc_Agenda.DataStorage = this.ss_Agenda;
      this.sc_Agenda.Location = new System.Drawing.Point(2, 2);
      this.sc_Agenda.Name = "sc_Agenda";
      this.sc_Agenda.Size = new System.Drawing.Size(584, 360);
      this.sc_Agenda.Start = new System.DateTime(2020, 4, 14, 0, 0, 0, 0);
      this.sc_Agenda.TabIndex = 4;
      this.sc_Agenda.Text = "schedulerControl1";
      this.sc_Agenda.Views.DayView.TimeRulers.Add(timeRuler1);
      this.sc_Agenda.Views.FullWeekView.Enabled = true;
      this.sc_Agenda.Views.FullWeekView.TimeRulers.Add(timeRuler2);
      this.sc_Agenda.Views.GanttView.Enabled = false;
      this.sc_Agenda.Views.WeekView.Enabled = false;
      this.sc_Agenda.Views.WorkWeekView.TimeRulers.Add(timeRuler3);
      this.sc_Agenda.ActiveViewChanged += new System.EventHandler(this.sc_Agenda_ActiveViewChanged);
      this.sc_Agenda.InitAppointmentDisplayText += new DevExpress.XtraScheduler.AppointmentDisplayTextEventHandler(this.ScAgendaInitAppointmentDisplayText);
      this.sc_Agenda.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.schedulerControl1_EditAppointmentFormShowing);
      // 
      // ss_Agenda
      // 
      this.ss_Agenda.AppointmentDependencies.AutoReload = false;
      this.ss_Agenda.AppointmentsInserted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.OnApptChangedInsertedDeleted);
      this.ss_Agenda.AppointmentsChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.OnApptChangedInsertedDeleted);
      this.ss_Agenda.AppointmentsDeleted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.OnApptChangedInsertedDeleted);
      this.ss_Agenda.FilterAppointment += new DevExpress.XtraScheduler.PersistentObjectCancelEventHandler(this.SsAgendaFilterAppointment);
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem7});
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup1.Size = new System.Drawing.Size(222, 360);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.dn_Agenda;
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 60);
      this.layoutControlItem3.MinSize = new System.Drawing.Size(54, 247);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(222, 300);
      this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem3.TextVisible = false;
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.btn_Refresh;
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 30);
      this.layoutControlItem4.MaxSize = new System.Drawing.Size(222, 30);
      this.layoutControlItem4.MinSize = new System.Drawing.Size(222, 30);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new System.Drawing.Size(222, 30);
      this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem4.TextToControlDistance = 0;
      this.layoutControlItem4.TextVisible = false;
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
      this.Root.Name = "Root";
      this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.Root.Size = new System.Drawing.Size(814, 364);
      this.Root.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.sc_Agenda;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(588, 364);
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.layoutControl2;
      this.layoutControlItem2.Location = new System.Drawing.Point(588, 0);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(226, 364);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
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
      // btnNewAppointment
      // 
      this.btnNewAppointment.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNewAppointment.ImageOptions.Image")));
      this.btnNewAppointment.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.btnNewAppointment.Location = new System.Drawing.Point(2, 2);
      this.btnNewAppointment.Name = "btnNewAppointment";
      this.btnNewAppointment.Size = new System.Drawing.Size(218, 26);
      this.btnNewAppointment.StyleController = this.layoutControl2;
      this.btnNewAppointment.TabIndex = 6;
      this.btnNewAppointment.Text = "Nueva Cita";
      this.btnNewAppointment.Click += new System.EventHandler(this.btnNewAppointment_Click);
      // 
      // layoutControlItem7
      // 
      this.layoutControlItem7.Control = this.btnNewAppointment;
      this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem7.MaxSize = new System.Drawing.Size(222, 30);
      this.layoutControlItem7.MinSize = new System.Drawing.Size(222, 30);
      this.layoutControlItem7.Name = "layoutControlItem7";
      this.layoutControlItem7.Size = new System.Drawing.Size(222, 30);
      this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem7.TextToControlDistance = 0;
      this.layoutControlItem7.TextVisible = false;
      // 
      // CtrlNextAppointment
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Name = "CtrlNextAppointment";
      this.Size = new System.Drawing.Size(814, 364);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
      this.layoutControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dn_Agenda.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dn_Agenda)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sc_Agenda)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ss_Agenda)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bs_Resources)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bs_Appointments)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraScheduler.SchedulerControl sc_Agenda;
    private DevExpress.XtraScheduler.SchedulerDataStorage ss_Agenda;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private System.Windows.Forms.BindingSource bs_Resources;
    private System.Windows.Forms.BindingSource bs_Appointments;
    private System.ComponentModel.BackgroundWorker backgroundWorker_Appointments;
    private DevExpress.XtraLayout.LayoutControl layoutControl2;
    private DevExpress.XtraEditors.SimpleButton btn_Refresh;
    private DevExpress.XtraScheduler.DateNavigator dn_Agenda;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private System.ComponentModel.BackgroundWorker backgroundWorker_Resources;
    private DevExpress.XtraEditors.SimpleButton btnNewAppointment;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
  }
}
