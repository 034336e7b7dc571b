namespace CV.Interface.Controls.Pacientes
{
    partial class CtrlIncapacidad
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.label_Folio = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Folio = new DevExpress.XtraEditors.TextEdit();
            this.label_FechaInicial = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_FechaInicial = new DevExpress.XtraEditors.DateEdit();
            this.label_FechaFinal = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_FechaFinal = new DevExpress.XtraEditors.DateEdit();
            this.label_Dias = new DevExpress.XtraEditors.LabelControl();
            this.label_Notas = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Notas = new DevExpress.XtraEditors.MemoEdit();
            this.btn_Nueva = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Guardar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Imprimir = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Incapacidades = new DevExpress.XtraGrid.GridControl();
            this.gridView_Incapacidades = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Folio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FechaInicial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FechaFinal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Notas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Incapacidades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Incapacidades)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.AutoScroll = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.label_Folio);
            this.panelControl1.Controls.Add(this.textEdit_Folio);
            this.panelControl1.Controls.Add(this.label_FechaInicial);
            this.panelControl1.Controls.Add(this.dateEdit_FechaInicial);
            this.panelControl1.Controls.Add(this.label_FechaFinal);
            this.panelControl1.Controls.Add(this.dateEdit_FechaFinal);
            this.panelControl1.Controls.Add(this.label_Dias);
            this.panelControl1.Controls.Add(this.label_Notas);
            this.panelControl1.Controls.Add(this.memoEdit_Notas);
            this.panelControl1.Controls.Add(this.btn_Nueva);
            this.panelControl1.Controls.Add(this.btn_Guardar);
            this.panelControl1.Controls.Add(this.btn_Imprimir);
            this.panelControl1.Controls.Add(this.gridControl_Incapacidades);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1110, 590);
            this.panelControl1.TabIndex = 0;
            // 
            // label_Folio
            // 
            this.label_Folio.Location = new System.Drawing.Point(10, 13);
            this.label_Folio.Name = "label_Folio";
            this.label_Folio.Size = new System.Drawing.Size(94, 13);
            this.label_Folio.TabIndex = 0;
            this.label_Folio.Text = "Folio";
            // 
            // textEdit_Folio
            // 
            this.textEdit_Folio.Location = new System.Drawing.Point(110, 10);
            this.textEdit_Folio.Name = "textEdit_Folio";
            this.textEdit_Folio.Properties.ReadOnly = true;
            this.textEdit_Folio.Size = new System.Drawing.Size(120, 20);
            this.textEdit_Folio.TabIndex = 1;
            // 
            // label_FechaInicial
            // 
            this.label_FechaInicial.Location = new System.Drawing.Point(10, 37);
            this.label_FechaInicial.Name = "label_FechaInicial";
            this.label_FechaInicial.Size = new System.Drawing.Size(94, 13);
            this.label_FechaInicial.TabIndex = 2;
            this.label_FechaInicial.Text = "Fecha inicial";
            // 
            // dateEdit_FechaInicial
            // 
            this.dateEdit_FechaInicial.Location = new System.Drawing.Point(110, 34);
            this.dateEdit_FechaInicial.Name = "dateEdit_FechaInicial";
            this.dateEdit_FechaInicial.Size = new System.Drawing.Size(120, 20);
            this.dateEdit_FechaInicial.TabIndex = 3;
            this.dateEdit_FechaInicial.EditValueChanged += new System.EventHandler(this.DateEditFechasEditValueChanged);
            // 
            // label_FechaFinal
            // 
            this.label_FechaFinal.Location = new System.Drawing.Point(10, 61);
            this.label_FechaFinal.Name = "label_FechaFinal";
            this.label_FechaFinal.Size = new System.Drawing.Size(94, 13);
            this.label_FechaFinal.TabIndex = 4;
            this.label_FechaFinal.Text = "Fecha final";
            // 
            // dateEdit_FechaFinal
            // 
            this.dateEdit_FechaFinal.Location = new System.Drawing.Point(110, 58);
            this.dateEdit_FechaFinal.Name = "dateEdit_FechaFinal";
            this.dateEdit_FechaFinal.Size = new System.Drawing.Size(120, 20);
            this.dateEdit_FechaFinal.TabIndex = 5;
            this.dateEdit_FechaFinal.EditValueChanged += new System.EventHandler(this.DateEditFechasEditValueChanged);
            // 
            // label_Dias
            // 
            this.label_Dias.Location = new System.Drawing.Point(240, 61);
            this.label_Dias.Name = "label_Dias";
            this.label_Dias.Size = new System.Drawing.Size(120, 13);
            this.label_Dias.TabIndex = 6;
            this.label_Dias.Text = "";
            // 
            // label_Notas
            // 
            this.label_Notas.Location = new System.Drawing.Point(10, 85);
            this.label_Notas.Name = "label_Notas";
            this.label_Notas.Size = new System.Drawing.Size(94, 13);
            this.label_Notas.TabIndex = 7;
            this.label_Notas.Text = "Notas";
            // 
            // memoEdit_Notas
            // 
            this.memoEdit_Notas.Location = new System.Drawing.Point(110, 82);
            this.memoEdit_Notas.Name = "memoEdit_Notas";
            this.memoEdit_Notas.Properties.MaxLength = 1000;
            this.memoEdit_Notas.Size = new System.Drawing.Size(480, 60);
            this.memoEdit_Notas.TabIndex = 8;
            // 
            // btn_Nueva
            // 
            this.btn_Nueva.Location = new System.Drawing.Point(600, 8);
            this.btn_Nueva.Name = "btn_Nueva";
            this.btn_Nueva.Size = new System.Drawing.Size(100, 26);
            this.btn_Nueva.TabIndex = 9;
            this.btn_Nueva.Text = "Nueva";
            this.btn_Nueva.Click += new System.EventHandler(this.BtnNuevaClick);
            // 
            // btn_Guardar
            // 
            this.btn_Guardar.Location = new System.Drawing.Point(600, 38);
            this.btn_Guardar.Name = "btn_Guardar";
            this.btn_Guardar.Size = new System.Drawing.Size(100, 26);
            this.btn_Guardar.TabIndex = 10;
            this.btn_Guardar.Text = "Guardar";
            this.btn_Guardar.Click += new System.EventHandler(this.BtnGuardarClick);
            // 
            // btn_Imprimir
            // 
            this.btn_Imprimir.Location = new System.Drawing.Point(600, 68);
            this.btn_Imprimir.Name = "btn_Imprimir";
            this.btn_Imprimir.Size = new System.Drawing.Size(100, 26);
            this.btn_Imprimir.TabIndex = 11;
            this.btn_Imprimir.Text = "Imprimir";
            this.btn_Imprimir.Click += new System.EventHandler(this.BtnImprimirClick);
            // 
            // gridControl_Incapacidades
            // 
            this.gridControl_Incapacidades.Location = new System.Drawing.Point(10, 152);
            this.gridControl_Incapacidades.MainView = this.gridView_Incapacidades;
            this.gridControl_Incapacidades.Name = "gridControl_Incapacidades";
            this.gridControl_Incapacidades.Size = new System.Drawing.Size(1090, 424);
            this.gridControl_Incapacidades.TabIndex = 12;
            this.gridControl_Incapacidades.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Incapacidades});
            this.gridControl_Incapacidades.DoubleClick += new System.EventHandler(this.GridControlIncapacidadesDoubleClick);
            // 
            // gridView_Incapacidades
            // 
            this.gridView_Incapacidades.GridControl = this.gridControl_Incapacidades;
            this.gridView_Incapacidades.Name = "gridView_Incapacidades";
            this.gridView_Incapacidades.OptionsBehavior.Editable = false;
            this.gridView_Incapacidades.OptionsView.ShowGroupPanel = false;
            // 
            // CtrlIncapacidad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "CtrlIncapacidad";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(1114, 594);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Folio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FechaInicial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FechaFinal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Notas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Incapacidades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Incapacidades)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl label_Folio;
        private DevExpress.XtraEditors.TextEdit textEdit_Folio;
        private DevExpress.XtraEditors.LabelControl label_FechaInicial;
        private DevExpress.XtraEditors.DateEdit dateEdit_FechaInicial;
        private DevExpress.XtraEditors.LabelControl label_FechaFinal;
        private DevExpress.XtraEditors.DateEdit dateEdit_FechaFinal;
        private DevExpress.XtraEditors.LabelControl label_Dias;
        private DevExpress.XtraEditors.LabelControl label_Notas;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Notas;
        private DevExpress.XtraEditors.SimpleButton btn_Nueva;
        private DevExpress.XtraEditors.SimpleButton btn_Guardar;
        private DevExpress.XtraEditors.SimpleButton btn_Imprimir;
        private DevExpress.XtraGrid.GridControl gridControl_Incapacidades;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Incapacidades;
    }
}
