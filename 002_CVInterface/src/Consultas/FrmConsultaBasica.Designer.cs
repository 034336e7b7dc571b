namespace CV.Interface.Consultas
{
    partial class FrmConsultaBasica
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConsultaBasica));
            this.xtraTabControl_Consultas = new DevExpress.XtraTab.XtraTabControl();
            this.xtp_Interrogatorio = new DevExpress.XtraTab.XtraTabPage();
            this.ctrl_Consulta_Interrogatorio1 = new CV.Interface.Controls.Consultas.CtrlConsultaInterrogatorio();
            this.xtp_Exploracion = new DevExpress.XtraTab.XtraTabPage();
            this.ctrl_Consulta_Exploracion1 = new CV.Interface.Controls.Consultas.CtrlConsultaExploracion();
            this.xtra_Enfermedades = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ctrl_Consulta_Enfermedad_Lista1 = new CV.Interface.Controls.Consultas.CtrlConsultaEnfermedadLista();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtp_Evaluacion = new DevExpress.XtraTab.XtraTabPage();
            this.ctrl_Consulta_Evaluacion1 = new CV.Interface.Controls.Consultas.CtrlConsultaEvaluacion();
            this.xtp_Parametros = new DevExpress.XtraTab.XtraTabPage();
            this.ctrl_Consulta_Parametros1 = new CV.Interface.Controls.Consultas.CtrlConsultaParametros();
            this.xtp_Estudios = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlConsultaEstudiosLaboratorio = new CV.Interface.Controls.Consultas.CtrlConsultaEstudiosLaboratorio();
            this.xtp_Vacunas = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlConsultaVacunas = new CV.Interface.Controls.Consultas.CtrlConsultaVacunas();
            this.xtp_Cargos = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlConsultaLedger = new CV.Interface.Controls.Consultas.CtrlConsultaLedger();
            this.xtp_Imagenes = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlConsultaFotografias = new CV.Interface.Controls.Consultas.CtrlConsultaFotografias();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Save = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PrintSummary = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Receta = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Consultas)).BeginInit();
            this.xtraTabControl_Consultas.SuspendLayout();
            this.xtp_Interrogatorio.SuspendLayout();
            this.xtp_Exploracion.SuspendLayout();
            this.xtra_Enfermedades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.xtp_Evaluacion.SuspendLayout();
            this.xtp_Parametros.SuspendLayout();
            this.xtp_Estudios.SuspendLayout();
            this.xtp_Vacunas.SuspendLayout();
            this.xtp_Cargos.SuspendLayout();
            this.xtp_Imagenes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl_Consultas
            // 
            this.xtraTabControl_Consultas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Consultas.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Consultas.Name = "xtraTabControl_Consultas";
            this.xtraTabControl_Consultas.SelectedTabPage = this.xtp_Interrogatorio;
            this.xtraTabControl_Consultas.Size = new System.Drawing.Size(1168, 549);
            this.xtraTabControl_Consultas.TabIndex = 0;
            this.xtraTabControl_Consultas.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtp_Interrogatorio,
            this.xtp_Exploracion,
            this.xtra_Enfermedades,
            this.xtp_Evaluacion,
            this.xtp_Parametros,
            this.xtp_Estudios,
            this.xtp_Vacunas,
            this.xtp_Cargos,
            this.xtp_Imagenes});
            // 
            // xtp_Interrogatorio
            // 
            this.xtp_Interrogatorio.Controls.Add(this.ctrl_Consulta_Interrogatorio1);
            this.xtp_Interrogatorio.Name = "xtp_Interrogatorio";
            this.xtp_Interrogatorio.Size = new System.Drawing.Size(1162, 521);
            this.xtp_Interrogatorio.Text = "Interrogatorio";
            // 
            // ctrl_Consulta_Interrogatorio1
            // 
            this.ctrl_Consulta_Interrogatorio1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_Consulta_Interrogatorio1.Location = new System.Drawing.Point(0, 0);
            this.ctrl_Consulta_Interrogatorio1.Name = "ctrl_Consulta_Interrogatorio1";
            this.ctrl_Consulta_Interrogatorio1.Padding = new System.Windows.Forms.Padding(2);
            this.ctrl_Consulta_Interrogatorio1.Size = new System.Drawing.Size(1162, 521);
            this.ctrl_Consulta_Interrogatorio1.TabIndex = 0;
            // 
            // xtp_Exploracion
            // 
            this.xtp_Exploracion.Controls.Add(this.ctrl_Consulta_Exploracion1);
            this.xtp_Exploracion.Name = "xtp_Exploracion";
            this.xtp_Exploracion.Size = new System.Drawing.Size(1162, 521);
            this.xtp_Exploracion.Text = "Exploración";
            // 
            // ctrl_Consulta_Exploracion1
            // 
            this.ctrl_Consulta_Exploracion1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_Consulta_Exploracion1.Location = new System.Drawing.Point(0, 0);
            this.ctrl_Consulta_Exploracion1.Name = "ctrl_Consulta_Exploracion1";
            this.ctrl_Consulta_Exploracion1.Padding = new System.Windows.Forms.Padding(2);
            this.ctrl_Consulta_Exploracion1.Size = new System.Drawing.Size(1162, 521);
            this.ctrl_Consulta_Exploracion1.TabIndex = 0;
            // 
            // xtra_Enfermedades
            // 
            this.xtra_Enfermedades.Controls.Add(this.layoutControl1);
            this.xtra_Enfermedades.Name = "xtra_Enfermedades";
            this.xtra_Enfermedades.Size = new System.Drawing.Size(1162, 521);
            this.xtra_Enfermedades.Text = "Enfermedades - CIE";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ctrl_Consulta_Enfermedad_Lista1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1162, 521);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ctrl_Consulta_Enfermedad_Lista1
            // 
            this.ctrl_Consulta_Enfermedad_Lista1.Location = new System.Drawing.Point(2, 2);
            this.ctrl_Consulta_Enfermedad_Lista1.Name = "ctrl_Consulta_Enfermedad_Lista1";
            this.ctrl_Consulta_Enfermedad_Lista1.Padding = new System.Windows.Forms.Padding(2);
            this.ctrl_Consulta_Enfermedad_Lista1.Size = new System.Drawing.Size(1158, 517);
            this.ctrl_Consulta_Enfermedad_Lista1.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1162, 521);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ctrl_Consulta_Enfermedad_Lista1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1162, 521);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xtp_Evaluacion
            // 
            this.xtp_Evaluacion.Controls.Add(this.ctrl_Consulta_Evaluacion1);
            this.xtp_Evaluacion.Name = "xtp_Evaluacion";
            this.xtp_Evaluacion.Size = new System.Drawing.Size(1162, 521);
            this.xtp_Evaluacion.Text = "Evaluación";
            // 
            // ctrl_Consulta_Evaluacion1
            // 
            this.ctrl_Consulta_Evaluacion1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_Consulta_Evaluacion1.Location = new System.Drawing.Point(0, 0);
            this.ctrl_Consulta_Evaluacion1.Name = "ctrl_Consulta_Evaluacion1";
            this.ctrl_Consulta_Evaluacion1.Padding = new System.Windows.Forms.Padding(2);
            this.ctrl_Consulta_Evaluacion1.Size = new System.Drawing.Size(1162, 521);
            this.ctrl_Consulta_Evaluacion1.TabIndex = 0;
            // 
            // xtp_Parametros
            // 
            this.xtp_Parametros.Controls.Add(this.ctrl_Consulta_Parametros1);
            this.xtp_Parametros.Name = "xtp_Parametros";
            this.xtp_Parametros.Size = new System.Drawing.Size(1162, 521);
            this.xtp_Parametros.Text = "Parametros";
            // 
            // ctrl_Consulta_Parametros1
            // 
            this.ctrl_Consulta_Parametros1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrl_Consulta_Parametros1.Location = new System.Drawing.Point(0, 0);
            this.ctrl_Consulta_Parametros1.Name = "ctrl_Consulta_Parametros1";
            this.ctrl_Consulta_Parametros1.Padding = new System.Windows.Forms.Padding(2);
            this.ctrl_Consulta_Parametros1.Size = new System.Drawing.Size(1162, 521);
            this.ctrl_Consulta_Parametros1.TabIndex = 0;
            // 
            // xtp_Estudios
            // 
            this.xtp_Estudios.Controls.Add(this.ctrlConsultaEstudiosLaboratorio);
            this.xtp_Estudios.Name = "xtp_Estudios";
            this.xtp_Estudios.Size = new System.Drawing.Size(1162, 521);
            this.xtp_Estudios.Text = "Estudios de Laboratorio";
            // 
            // ctrlConsultaEstudiosLaboratorio
            // 
            this.ctrlConsultaEstudiosLaboratorio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlConsultaEstudiosLaboratorio.Location = new System.Drawing.Point(0, 0);
            this.ctrlConsultaEstudiosLaboratorio.Name = "ctrlConsultaEstudiosLaboratorio";
            this.ctrlConsultaEstudiosLaboratorio.Padding = new System.Windows.Forms.Padding(2);
            this.ctrlConsultaEstudiosLaboratorio.Size = new System.Drawing.Size(1162, 521);
            this.ctrlConsultaEstudiosLaboratorio.TabIndex = 0;
            // 
            // xtp_Vacunas
            // 
            this.xtp_Vacunas.Controls.Add(this.ctrlConsultaVacunas);
            this.xtp_Vacunas.Name = "xtp_Vacunas";
            this.xtp_Vacunas.Size = new System.Drawing.Size(1162, 521);
            this.xtp_Vacunas.Text = "Vacunas";
            // 
            // ctrlConsultaVacunas
            // 
            this.ctrlConsultaVacunas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlConsultaVacunas.Location = new System.Drawing.Point(0, 0);
            this.ctrlConsultaVacunas.Name = "ctrlConsultaVacunas";
            this.ctrlConsultaVacunas.Padding = new System.Windows.Forms.Padding(2);
            this.ctrlConsultaVacunas.Size = new System.Drawing.Size(1162, 521);
            this.ctrlConsultaVacunas.TabIndex = 0;
            // 
            // xtp_Cargos
            // 
            this.xtp_Cargos.Controls.Add(this.ctrlConsultaLedger);
            this.xtp_Cargos.Name = "xtp_Cargos";
            this.xtp_Cargos.Size = new System.Drawing.Size(1162, 521);
            this.xtp_Cargos.Text = "Cargos por Consulta";
            // 
            // ctrlConsultaLedger
            // 
            this.ctrlConsultaLedger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlConsultaLedger.Location = new System.Drawing.Point(0, 0);
            this.ctrlConsultaLedger.Name = "ctrlConsultaLedger";
            this.ctrlConsultaLedger.Padding = new System.Windows.Forms.Padding(2);
            this.ctrlConsultaLedger.Size = new System.Drawing.Size(1162, 521);
            this.ctrlConsultaLedger.TabIndex = 0;
            // 
            // xtp_Imagenes
            // 
            this.xtp_Imagenes.Controls.Add(this.ctrlConsultaFotografias);
            this.xtp_Imagenes.Name = "xtp_Imagenes";
            this.xtp_Imagenes.Size = new System.Drawing.Size(1162, 521);
            this.xtp_Imagenes.Text = "Imagenes";
            // 
            // ctrlConsultaFotografias
            // 
            this.ctrlConsultaFotografias.AutoScroll = true;
            this.ctrlConsultaFotografias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlConsultaFotografias.Location = new System.Drawing.Point(0, 0);
            this.ctrlConsultaFotografias.Name = "ctrlConsultaFotografias";
            this.ctrlConsultaFotografias.Padding = new System.Windows.Forms.Padding(2);
            this.ctrlConsultaFotografias.Size = new System.Drawing.Size(1162, 521);
            this.ctrlConsultaFotografias.TabIndex = 0;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Save,
            this.barButtonItem_PrintSummary,
            this.barButtonItem_Receta,
            this.barButtonItem1});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 5;
            this.ribbonControl1.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.OnlyWhenMaximized;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1168, 116);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Save
            // 
            this.barButtonItem_Save.Caption = "Guardar";
            this.barButtonItem_Save.Id = 1;
            this.barButtonItem_Save.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Save.ImageOptions.Image")));
            this.barButtonItem_Save.Name = "barButtonItem_Save";
            this.barButtonItem_Save.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_Save.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemSaveItemClick);
            // 
            // barButtonItem_PrintSummary
            // 
            this.barButtonItem_PrintSummary.Caption = "Imprimir Resumen";
            this.barButtonItem_PrintSummary.Id = 2;
            this.barButtonItem_PrintSummary.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_PrintSummary.ImageOptions.Image")));
            this.barButtonItem_PrintSummary.Name = "barButtonItem_PrintSummary";
            this.barButtonItem_PrintSummary.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_PrintSummary.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemPrintSummaryItemClick);
            // 
            // barButtonItem_Receta
            // 
            this.barButtonItem_Receta.Caption = "Receta Médica";
            this.barButtonItem_Receta.Id = 3;
            this.barButtonItem_Receta.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Receta.ImageOptions.Image")));
            this.barButtonItem_Receta.Name = "barButtonItem_Receta";
            this.barButtonItem_Receta.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_Receta.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRecetaItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Cerrar";
            this.barButtonItem1.Id = 4;
            this.barButtonItem1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.Image")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem1ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Consulta Médica";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Save);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Guardar";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_PrintSummary);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Receta);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Imprimir";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.AllowTextClipping = false;
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Cerrar";
            // 
            // FrmConsultaBasica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1168, 549);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.xtraTabControl_Consultas);
            this.Name = "FrmConsultaBasica";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consulta Médica";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmConsultaBasicaClosing);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Consultas)).EndInit();
            this.xtraTabControl_Consultas.ResumeLayout(false);
            this.xtp_Interrogatorio.ResumeLayout(false);
            this.xtp_Exploracion.ResumeLayout(false);
            this.xtra_Enfermedades.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.xtp_Evaluacion.ResumeLayout(false);
            this.xtp_Parametros.ResumeLayout(false);
            this.xtp_Estudios.ResumeLayout(false);
            this.xtp_Vacunas.ResumeLayout(false);
            this.xtp_Cargos.ResumeLayout(false);
            this.xtp_Imagenes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Consultas;
        private DevExpress.XtraTab.XtraTabPage xtp_Interrogatorio;
        private DevExpress.XtraTab.XtraTabPage xtp_Exploracion;
        private DevExpress.XtraTab.XtraTabPage xtp_Evaluacion;
        private CV.Interface.Controls.Consultas.CtrlConsultaEvaluacion ctrl_Consulta_Evaluacion1;
        private DevExpress.XtraTab.XtraTabPage xtp_Parametros;
        private DevExpress.XtraTab.XtraTabPage xtp_Estudios;
        private DevExpress.XtraTab.XtraTabPage xtp_Vacunas;
        private CV.Interface.Controls.Consultas.CtrlConsultaParametros ctrl_Consulta_Parametros1;
        private CV.Interface.Controls.Consultas.CtrlConsultaEstudiosLaboratorio ctrlConsultaEstudiosLaboratorio;
        private CV.Interface.Controls.Consultas.CtrlConsultaVacunas ctrlConsultaVacunas;
        private CV.Interface.Controls.Consultas.CtrlConsultaInterrogatorio ctrl_Consulta_Interrogatorio1;
        private CV.Interface.Controls.Consultas.CtrlConsultaExploracion ctrl_Consulta_Exploracion1;
        private DevExpress.XtraTab.XtraTabPage xtp_Cargos;
        private DevExpress.XtraTab.XtraTabPage xtp_Imagenes;
        private DevExpress.XtraTab.XtraTabPage xtra_Enfermedades;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private CV.Interface.Controls.Consultas.CtrlConsultaEnfermedadLista ctrl_Consulta_Enfermedad_Lista1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private CV.Interface.Controls.Consultas.CtrlConsultaLedger ctrlConsultaLedger;
        private CV.Interface.Controls.Consultas.CtrlConsultaFotografias ctrlConsultaFotografias;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Save;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PrintSummary;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Receta;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
    }
}
