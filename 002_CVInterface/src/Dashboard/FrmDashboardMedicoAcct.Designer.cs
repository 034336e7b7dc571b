namespace CV.Interface.Dashboard
{
    partial class FrmDashboardMedicoAcct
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
            this.xtraTabControl_Dashboard = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Indicadores = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Citas = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel_Graficas = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Periodo = new DevExpress.XtraEditors.LabelControl();
            this.ctrlConsultas = new CV.Interface.Controls.Dashboard.CtrlConsultas();
            this.groupControl_ConsultasPorDia = new DevExpress.XtraEditors.GroupControl();
            this.groupControl_CargosPagosPorDia = new DevExpress.XtraEditors.GroupControl();
            this.groupControl_PacientesPorSexo = new DevExpress.XtraEditors.GroupControl();
            this.groupControl_PacientesPorEdad = new DevExpress.XtraEditors.GroupControl();
            this.groupControl_PacientesPorSexoEdad = new DevExpress.XtraEditors.GroupControl();
            this.groupControl_Enfermedades = new DevExpress.XtraEditors.GroupControl();
            this.chartControl_ConsultasPorDia = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_CargosPagosPorDia = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_PacientesPorSexo = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_PacientesPorEdad = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_PacientesPorSexoEdad = new DevExpress.XtraCharts.ChartControl();
            this.gridControl_Enfermedades = new DevExpress.XtraGrid.GridControl();
            this.gridView_Enfermedades = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Dashboard)).BeginInit();
            this.xtraTabControl_Dashboard.SuspendLayout();
            this.xtraTabPage_Indicadores.SuspendLayout();
            this.xtraTabPage_Citas.SuspendLayout();
            this.tableLayoutPanel_Graficas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_ConsultasPorDia)).BeginInit();
            this.groupControl_ConsultasPorDia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_CargosPagosPorDia)).BeginInit();
            this.groupControl_CargosPagosPorDia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_PacientesPorSexo)).BeginInit();
            this.groupControl_PacientesPorSexo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_PacientesPorEdad)).BeginInit();
            this.groupControl_PacientesPorEdad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_PacientesPorSexoEdad)).BeginInit();
            this.groupControl_PacientesPorSexoEdad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Enfermedades)).BeginInit();
            this.groupControl_Enfermedades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_ConsultasPorDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_CargosPagosPorDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_PacientesPorSexo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_PacientesPorEdad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_PacientesPorSexoEdad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Enfermedades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Enfermedades)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl_Dashboard
            // 
            this.xtraTabControl_Dashboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Dashboard.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Dashboard.Name = "xtraTabControl_Dashboard";
            this.xtraTabControl_Dashboard.SelectedTabPage = this.xtraTabPage_Indicadores;
            this.xtraTabControl_Dashboard.Size = new System.Drawing.Size(1000, 640);
            this.xtraTabControl_Dashboard.TabIndex = 0;
            this.xtraTabControl_Dashboard.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Indicadores,
            this.xtraTabPage_Citas});
            // 
            // xtraTabPage_Indicadores
            // 
            this.xtraTabPage_Indicadores.Controls.Add(this.tableLayoutPanel_Graficas);
            this.xtraTabPage_Indicadores.Controls.Add(this.lbl_Periodo);
            this.xtraTabPage_Indicadores.Name = "xtraTabPage_Indicadores";
            this.xtraTabPage_Indicadores.Size = new System.Drawing.Size(994, 612);
            this.xtraTabPage_Indicadores.Text = "Indicadores";
            // 
            // lbl_Periodo
            // 
            this.lbl_Periodo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Periodo.Name = "lbl_Periodo";
            this.lbl_Periodo.Padding = new System.Windows.Forms.Padding(6);
            this.lbl_Periodo.Size = new System.Drawing.Size(994, 25);
            this.lbl_Periodo.TabIndex = 0;
            // 
            // tableLayoutPanel_Graficas
            // 
            this.tableLayoutPanel_Graficas.ColumnCount = 3;
            this.tableLayoutPanel_Graficas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_Graficas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_Graficas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_Graficas.Controls.Add(this.groupControl_ConsultasPorDia, 0, 0);
            this.tableLayoutPanel_Graficas.Controls.Add(this.groupControl_CargosPagosPorDia, 1, 0);
            this.tableLayoutPanel_Graficas.Controls.Add(this.groupControl_PacientesPorSexo, 2, 0);
            this.tableLayoutPanel_Graficas.Controls.Add(this.groupControl_PacientesPorEdad, 0, 1);
            this.tableLayoutPanel_Graficas.Controls.Add(this.groupControl_PacientesPorSexoEdad, 1, 1);
            this.tableLayoutPanel_Graficas.Controls.Add(this.groupControl_Enfermedades, 2, 1);
            this.tableLayoutPanel_Graficas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Graficas.Name = "tableLayoutPanel_Graficas";
            this.tableLayoutPanel_Graficas.RowCount = 2;
            this.tableLayoutPanel_Graficas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Graficas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Graficas.TabIndex = 1;
            // 
            // groupControl_ConsultasPorDia
            // 
            this.groupControl_ConsultasPorDia.Controls.Add(this.chartControl_ConsultasPorDia);
            this.groupControl_ConsultasPorDia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_ConsultasPorDia.Name = "groupControl_ConsultasPorDia";
            this.groupControl_ConsultasPorDia.TabIndex = 0;
            this.groupControl_ConsultasPorDia.Text = "Consultas por Día";
            // 
            // groupControl_CargosPagosPorDia
            // 
            this.groupControl_CargosPagosPorDia.Controls.Add(this.chartControl_CargosPagosPorDia);
            this.groupControl_CargosPagosPorDia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_CargosPagosPorDia.Name = "groupControl_CargosPagosPorDia";
            this.groupControl_CargosPagosPorDia.TabIndex = 1;
            this.groupControl_CargosPagosPorDia.Text = "Cargos vs Pagos por Día";
            // 
            // groupControl_PacientesPorSexo
            // 
            this.groupControl_PacientesPorSexo.Controls.Add(this.chartControl_PacientesPorSexo);
            this.groupControl_PacientesPorSexo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_PacientesPorSexo.Name = "groupControl_PacientesPorSexo";
            this.groupControl_PacientesPorSexo.TabIndex = 2;
            this.groupControl_PacientesPorSexo.Text = "Pacientes por Sexo";
            // 
            // groupControl_PacientesPorEdad
            // 
            this.groupControl_PacientesPorEdad.Controls.Add(this.chartControl_PacientesPorEdad);
            this.groupControl_PacientesPorEdad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_PacientesPorEdad.Name = "groupControl_PacientesPorEdad";
            this.groupControl_PacientesPorEdad.TabIndex = 3;
            this.groupControl_PacientesPorEdad.Text = "Pacientes por Edad";
            // 
            // groupControl_PacientesPorSexoEdad
            // 
            this.groupControl_PacientesPorSexoEdad.Controls.Add(this.chartControl_PacientesPorSexoEdad);
            this.groupControl_PacientesPorSexoEdad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_PacientesPorSexoEdad.Name = "groupControl_PacientesPorSexoEdad";
            this.groupControl_PacientesPorSexoEdad.TabIndex = 4;
            this.groupControl_PacientesPorSexoEdad.Text = "Pacientes por Sexo y Edad";
            // 
            // groupControl_Enfermedades
            // 
            this.groupControl_Enfermedades.Controls.Add(this.gridControl_Enfermedades);
            this.groupControl_Enfermedades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Enfermedades.Name = "groupControl_Enfermedades";
            this.groupControl_Enfermedades.TabIndex = 5;
            this.groupControl_Enfermedades.Text = "Enfermedades más Comunes";
            // 
            // chartControl_ConsultasPorDia
            // 
            this.chartControl_ConsultasPorDia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_ConsultasPorDia.Name = "chartControl_ConsultasPorDia";
            // 
            // chartControl_CargosPagosPorDia
            // 
            this.chartControl_CargosPagosPorDia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_CargosPagosPorDia.Name = "chartControl_CargosPagosPorDia";
            // 
            // chartControl_PacientesPorSexo
            // 
            this.chartControl_PacientesPorSexo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_PacientesPorSexo.Name = "chartControl_PacientesPorSexo";
            // 
            // chartControl_PacientesPorEdad
            // 
            this.chartControl_PacientesPorEdad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_PacientesPorEdad.Name = "chartControl_PacientesPorEdad";
            // 
            // chartControl_PacientesPorSexoEdad
            // 
            this.chartControl_PacientesPorSexoEdad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_PacientesPorSexoEdad.Name = "chartControl_PacientesPorSexoEdad";
            // 
            // gridControl_Enfermedades
            // 
            this.gridControl_Enfermedades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Enfermedades.MainView = this.gridView_Enfermedades;
            this.gridControl_Enfermedades.Name = "gridControl_Enfermedades";
            this.gridControl_Enfermedades.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Enfermedades});
            // 
            // gridView_Enfermedades
            // 
            this.gridView_Enfermedades.GridControl = this.gridControl_Enfermedades;
            this.gridView_Enfermedades.Name = "gridView_Enfermedades";
            this.gridView_Enfermedades.OptionsBehavior.Editable = false;
            this.gridView_Enfermedades.OptionsView.ShowGroupPanel = false;
            // 
            // xtraTabPage_Citas
            // 
            this.xtraTabPage_Citas.Controls.Add(this.ctrlConsultas);
            this.xtraTabPage_Citas.Name = "xtraTabPage_Citas";
            this.xtraTabPage_Citas.Size = new System.Drawing.Size(994, 612);
            this.xtraTabPage_Citas.Text = "Citas de Hoy";
            // 
            // ctrlConsultas
            // 
            this.ctrlConsultas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlConsultas.Name = "ctrlConsultas";
            this.ctrlConsultas.TabIndex = 0;
            // 
            // FrmDashboardMedicoAcct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.xtraTabControl_Dashboard);
            this.Name = "FrmDashboardMedicoAcct";
            this.Text = "Dashboard";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDashboardMedicoAcctFormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Dashboard)).EndInit();
            this.xtraTabControl_Dashboard.ResumeLayout(false);
            this.xtraTabPage_Indicadores.ResumeLayout(false);
            this.xtraTabPage_Citas.ResumeLayout(false);
            this.tableLayoutPanel_Graficas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_ConsultasPorDia)).EndInit();
            this.groupControl_ConsultasPorDia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_CargosPagosPorDia)).EndInit();
            this.groupControl_CargosPagosPorDia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_PacientesPorSexo)).EndInit();
            this.groupControl_PacientesPorSexo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_PacientesPorEdad)).EndInit();
            this.groupControl_PacientesPorEdad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_PacientesPorSexoEdad)).EndInit();
            this.groupControl_PacientesPorSexoEdad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Enfermedades)).EndInit();
            this.groupControl_Enfermedades.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_ConsultasPorDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_CargosPagosPorDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_PacientesPorSexo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_PacientesPorEdad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_PacientesPorSexoEdad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Enfermedades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Enfermedades)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Dashboard;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Indicadores;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Citas;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Graficas;
        private DevExpress.XtraEditors.LabelControl lbl_Periodo;
        private CV.Interface.Controls.Dashboard.CtrlConsultas ctrlConsultas;
        private DevExpress.XtraEditors.GroupControl groupControl_ConsultasPorDia;
        private DevExpress.XtraEditors.GroupControl groupControl_CargosPagosPorDia;
        private DevExpress.XtraEditors.GroupControl groupControl_PacientesPorSexo;
        private DevExpress.XtraEditors.GroupControl groupControl_PacientesPorEdad;
        private DevExpress.XtraEditors.GroupControl groupControl_PacientesPorSexoEdad;
        private DevExpress.XtraEditors.GroupControl groupControl_Enfermedades;
        private DevExpress.XtraCharts.ChartControl chartControl_ConsultasPorDia;
        private DevExpress.XtraCharts.ChartControl chartControl_CargosPagosPorDia;
        private DevExpress.XtraCharts.ChartControl chartControl_PacientesPorSexo;
        private DevExpress.XtraCharts.ChartControl chartControl_PacientesPorEdad;
        private DevExpress.XtraCharts.ChartControl chartControl_PacientesPorSexoEdad;
        private DevExpress.XtraGrid.GridControl gridControl_Enfermedades;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Enfermedades;
    }
}
