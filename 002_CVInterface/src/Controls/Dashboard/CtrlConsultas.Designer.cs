namespace CV.Interface.Controls.Dashboard
{
    partial class CtrlConsultas
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControlConsultas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewConsultas;
        private System.ComponentModel.BackgroundWorker backgroundWorkerAppointments;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton btnOpenExpediente;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraScheduler.SchedulerStorage ss_Agenda;
        private System.Windows.Forms.BindingSource bs_Appointments;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlConsultas));
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenExpediente = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControlConsultas = new DevExpress.XtraGrid.GridControl();
            this.gridViewConsultas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.backgroundWorkerAppointments = new System.ComponentModel.BackgroundWorker();
            this.ss_Agenda = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            this.bs_Appointments = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlConsultas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConsultas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ss_Agenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Appointments)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.btnRefresh);
            this.layoutControl2.Controls.Add(this.btnOpenExpediente);
            this.layoutControl2.Controls.Add(this.labelControl1);
            this.layoutControl2.Controls.Add(this.gridControlConsultas);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(842, 430);
            this.layoutControl2.TabIndex = 1;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // btnRefresh
            // 
            this.btnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.ImageOptions.Image")));
            this.btnRefresh.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnRefresh.Location = new System.Drawing.Point(489, 398);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(172, 30);
            this.btnRefresh.StyleController = this.layoutControl2;
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Actualizar Listado";
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefreshClick);
            // 
            // btnOpenExpediente
            // 
            this.btnOpenExpediente.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenExpediente.ImageOptions.Image")));
            this.btnOpenExpediente.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnOpenExpediente.Location = new System.Drawing.Point(665, 398);
            this.btnOpenExpediente.Name = "btnOpenExpediente";
            this.btnOpenExpediente.Size = new System.Drawing.Size(175, 30);
            this.btnOpenExpediente.StyleController = this.layoutControl2;
            this.btnOpenExpediente.TabIndex = 4;
            this.btnOpenExpediente.Text = "Abrir Expediente";
            this.btnOpenExpediente.Click += new System.EventHandler(this.BtnOpenExpedienteClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(381, 13);
            this.labelControl1.StyleController = this.layoutControl2;
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "A continuación encontrará un listado de sus citas programas para el día de hoy.";
            // 
            // gridControlConsultas
            // 
            this.gridControlConsultas.Location = new System.Drawing.Point(2, 25);
            this.gridControlConsultas.MainView = this.gridViewConsultas;
            this.gridControlConsultas.Name = "gridControlConsultas";
            this.gridControlConsultas.Size = new System.Drawing.Size(838, 369);
            this.gridControlConsultas.TabIndex = 0;
            this.gridControlConsultas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewConsultas});
            this.gridControlConsultas.DoubleClick += new System.EventHandler(this.GridControlConsultasDoubleClick);
            // 
            // gridViewConsultas
            // 
            this.gridViewConsultas.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridViewConsultas.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewConsultas.GridControl = this.gridControlConsultas;
            this.gridViewConsultas.Name = "gridViewConsultas";
            this.gridViewConsultas.OptionsBehavior.Editable = false;
            this.gridViewConsultas.OptionsCustomization.AllowGroup = false;
            this.gridViewConsultas.OptionsFilter.AllowFilterEditor = false;
            this.gridViewConsultas.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewConsultas.OptionsView.ShowGroupPanel = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Root";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.emptySpaceItem1});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(842, 430);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControlConsultas;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(842, 373);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.labelControl1;
            this.layoutControlItem4.CustomizationFormText = "A continuación encontrara un listado de sus consultas programadas para el día de hoy.";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem4.Size = new System.Drawing.Size(842, 23);
            this.layoutControlItem4.Text = "A continuación encontrara un listado de sus consultas programadas para el día de hoy.";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnOpenExpediente;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(663, 396);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(179, 34);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(179, 34);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(179, 34);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnRefresh;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(487, 396);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(176, 34);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(176, 34);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(176, 34);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 396);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(487, 34);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // backgroundWorkerAppointments
            // 
            this.backgroundWorkerAppointments.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerAppointmentsDoWork);
            this.backgroundWorkerAppointments.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerAppointmentsRunWorkerCompleted);
            // 
            // CtrlConsultas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl2);
            this.Name = "CtrlConsultas";
            this.Size = new System.Drawing.Size(842, 430);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlConsultas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConsultas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ss_Agenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Appointments)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
