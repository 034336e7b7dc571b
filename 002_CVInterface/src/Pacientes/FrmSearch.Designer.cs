namespace CV.Interface.Pacientes
{
    partial class FrmSearch
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSearch));
            this.label_NoOfTotalRecords = new DevExpress.XtraEditors.LabelControl();
            this.picEdit_Paciente = new DevExpress.XtraEditors.PictureEdit();
            this.label_NoOfTotalRec = new DevExpress.XtraEditors.LabelControl();
            this.txtEdit_Search = new DevExpress.XtraEditors.TextEdit();
            this.label_NoOfVisibleRec = new DevExpress.XtraEditors.LabelControl();
            this.btn_Aceptar = new DevExpress.XtraEditors.SimpleButton();
            this.label_NoOfVisibleRecords = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Pacientes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Pacientes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.backgroundWorker_SearchPaciente = new System.ComponentModel.BackgroundWorker();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit_Paciente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Search.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pacientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pacientes)).BeginInit();
            this.SuspendLayout();
            // 
            // label_NoOfTotalRecords
            // 
            this.label_NoOfTotalRecords.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.label_NoOfTotalRecords.Appearance.Options.UseForeColor = true;
            this.label_NoOfTotalRecords.Location = new System.Drawing.Point(57, 38);
            this.label_NoOfTotalRecords.Name = "label_NoOfTotalRecords";
            this.label_NoOfTotalRecords.Padding = new System.Windows.Forms.Padding(2);
            this.label_NoOfTotalRecords.Size = new System.Drawing.Size(117, 17);
            this.label_NoOfTotalRecords.TabIndex = 9;
            this.label_NoOfTotalRecords.Text = "Pacientes encontrados:";
            // 
            // picEdit_Paciente
            // 
            this.picEdit_Paciente.Location = new System.Drawing.Point(711, 12);
            this.picEdit_Paciente.Name = "picEdit_Paciente";
            this.picEdit_Paciente.Properties.NullText = "Imagen no disponible";
            this.picEdit_Paciente.Properties.ShowMenu = false;
            this.picEdit_Paciente.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picEdit_Paciente.Size = new System.Drawing.Size(110, 118);
            this.picEdit_Paciente.TabIndex = 7;
            // 
            // label_NoOfTotalRec
            // 
            this.label_NoOfTotalRec.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label_NoOfTotalRec.Appearance.ForeColor = System.Drawing.Color.Black;
            this.label_NoOfTotalRec.Appearance.Options.UseFont = true;
            this.label_NoOfTotalRec.Appearance.Options.UseForeColor = true;
            this.label_NoOfTotalRec.Location = new System.Drawing.Point(808, 405);
            this.label_NoOfTotalRec.Name = "label_NoOfTotalRec";
            this.label_NoOfTotalRec.Padding = new System.Windows.Forms.Padding(2);
            this.label_NoOfTotalRec.Size = new System.Drawing.Size(10, 17);
            this.label_NoOfTotalRec.TabIndex = 11;
            this.label_NoOfTotalRec.Text = "0";
            // 
            // txtEdit_Search
            // 
            this.txtEdit_Search.Location = new System.Drawing.Point(57, 12);
            this.txtEdit_Search.Name = "txtEdit_Search";
            this.txtEdit_Search.Size = new System.Drawing.Size(550, 20);
            this.txtEdit_Search.TabIndex = 0;
            this.txtEdit_Search.ToolTip = "ejemplo: Nombre, Apellidos, No. de Expediente, No de Seguridad Social";
            this.txtEdit_Search.EditValueChanged += new System.EventHandler(this.TxEditSearchEditValueChanged);
            // 
            // label_NoOfVisibleRec
            // 
            this.label_NoOfVisibleRec.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.label_NoOfVisibleRec.Appearance.Options.UseForeColor = true;
            this.label_NoOfVisibleRec.Location = new System.Drawing.Point(178, 39);
            this.label_NoOfVisibleRec.Name = "label_NoOfVisibleRec";
            this.label_NoOfVisibleRec.Padding = new System.Windows.Forms.Padding(2);
            this.label_NoOfVisibleRec.Size = new System.Drawing.Size(10, 17);
            this.label_NoOfVisibleRec.TabIndex = 12;
            this.label_NoOfVisibleRec.Text = "0";
            // 
            // btn_Aceptar
            // 
            this.btn_Aceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Aceptar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Aceptar.ImageOptions.Image")));
            this.btn_Aceptar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btn_Aceptar.Location = new System.Drawing.Point(562, 38);
            this.btn_Aceptar.Name = "btn_Aceptar";
            this.btn_Aceptar.Size = new System.Drawing.Size(132, 30);
            this.btn_Aceptar.TabIndex = 2;
            this.btn_Aceptar.Text = "Abrir Expediente \r";
            // 
            // label_NoOfVisibleRecords
            // 
            this.label_NoOfVisibleRecords.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label_NoOfVisibleRecords.Appearance.ForeColor = System.Drawing.Color.Black;
            this.label_NoOfVisibleRecords.Appearance.Options.UseFont = true;
            this.label_NoOfVisibleRecords.Appearance.Options.UseForeColor = true;
            this.label_NoOfVisibleRecords.Location = new System.Drawing.Point(677, 405);
            this.label_NoOfVisibleRecords.Name = "label_NoOfVisibleRecords";
            this.label_NoOfVisibleRecords.Padding = new System.Windows.Forms.Padding(2);
            this.label_NoOfVisibleRecords.Size = new System.Drawing.Size(122, 17);
            this.label_NoOfVisibleRecords.TabIndex = 10;
            this.label_NoOfVisibleRecords.Text = " Pacientes en el sistema:";
            // 
            // gridControl_Pacientes
            // 
            this.gridControl_Pacientes.Location = new System.Drawing.Point(12, 136);
            this.gridControl_Pacientes.MainView = this.gridView_Pacientes;
            this.gridControl_Pacientes.Name = "gridControl_Pacientes";
            this.gridControl_Pacientes.Size = new System.Drawing.Size(811, 266);
            this.gridControl_Pacientes.TabIndex = 1;
            this.gridControl_Pacientes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Pacientes});
            this.gridControl_Pacientes.DoubleClick += new System.EventHandler(this.GridControlPacientesDoubleClick);
            // 
            // gridView_Pacientes
            // 
            this.gridView_Pacientes.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridView_Pacientes.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView_Pacientes.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView_Pacientes.GridControl = this.gridControl_Pacientes;
            this.gridView_Pacientes.Name = "gridView_Pacientes";
            this.gridView_Pacientes.OptionsBehavior.Editable = false;
            this.gridView_Pacientes.OptionsCustomization.AllowGroup = false;
            this.gridView_Pacientes.OptionsView.EnableAppearanceOddRow = true;
            this.gridView_Pacientes.OptionsView.ShowGroupPanel = false;
            this.gridView_Pacientes.ColumnFilterChanged += new System.EventHandler(this.GridViewPacientesColumnFilterChanged);
            this.gridView_Pacientes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridViewPacientesMouseDown);
            // 
            // backgroundWorker_SearchPaciente
            // 
            this.backgroundWorker_SearchPaciente.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerSearchPacienteDoWork);
            this.backgroundWorker_SearchPaciente.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerSearchPacienteRunWorkerCompleted);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(39, 14);
            this.labelControl1.TabIndex = 13;
            this.labelControl1.Text = "Buscar:";
            // 
            // btnSearch
            // 
            this.btnSearch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.ImageOptions.Image")));
            this.btnSearch.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnSearch.Location = new System.Drawing.Point(613, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(81, 23);
            this.btnSearch.TabIndex = 14;
            this.btnSearch.Text = "Buscar";
            this.btnSearch.Visible = false;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
            // 
            // FrmSearch
            // 
            this.AcceptButton = this.btn_Aceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 427);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtEdit_Search);
            this.Controls.Add(this.btn_Aceptar);
            this.Controls.Add(this.picEdit_Paciente);
            this.Controls.Add(this.label_NoOfTotalRec);
            this.Controls.Add(this.label_NoOfTotalRecords);
            this.Controls.Add(this.label_NoOfVisibleRecords);
            this.Controls.Add(this.label_NoOfVisibleRec);
            this.Controls.Add(this.gridControl_Pacientes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Buscar Expediente";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picEdit_Paciente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Search.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pacientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pacientes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.TextEdit txtEdit_Search;
        private DevExpress.XtraGrid.GridControl gridControl_Pacientes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Pacientes;
        private DevExpress.XtraEditors.PictureEdit picEdit_Paciente;
        private DevExpress.XtraEditors.SimpleButton btn_Aceptar;
        private DevExpress.XtraEditors.LabelControl label_NoOfTotalRecords;
        private DevExpress.XtraEditors.LabelControl label_NoOfVisibleRec;
        private DevExpress.XtraEditors.LabelControl label_NoOfTotalRec;
        private DevExpress.XtraEditors.LabelControl label_NoOfVisibleRecords;
        private System.ComponentModel.BackgroundWorker backgroundWorker_SearchPaciente;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
    }
}
