namespace CV.Interface
{
    partial class FrmReportes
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
            this.groupControl_Categorias = new DevExpress.XtraEditors.GroupControl();
            this.listBox_Categorias = new DevExpress.XtraEditors.ListBoxControl();
            this.groupControl_Reportes = new DevExpress.XtraEditors.GroupControl();
            this.listBox_Reportes = new DevExpress.XtraEditors.ListBoxControl();
            this.lbl_Descripcion = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Pacientes = new DevExpress.XtraEditors.GroupControl();
            this.chk_TodosLosPacientes = new DevExpress.XtraEditors.CheckEdit();
            this.txt_Buscar = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Pacientes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Pacientes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl_Periodo = new DevExpress.XtraEditors.GroupControl();
            this.lbl_Desde = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Desde = new DevExpress.XtraEditors.DateEdit();
            this.lbl_Hasta = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Hasta = new DevExpress.XtraEditors.DateEdit();
            this.btn_Generar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cerrar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Categorias)).BeginInit();
            this.groupControl_Categorias.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBox_Categorias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Reportes)).BeginInit();
            this.groupControl_Reportes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBox_Reportes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Pacientes)).BeginInit();
            this.groupControl_Pacientes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pacientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pacientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Periodo)).BeginInit();
            this.groupControl_Periodo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl_Categorias
            // 
            this.groupControl_Categorias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl_Categorias.Controls.Add(this.listBox_Categorias);
            this.groupControl_Categorias.Location = new System.Drawing.Point(12, 12);
            this.groupControl_Categorias.Name = "groupControl_Categorias";
            this.groupControl_Categorias.Size = new System.Drawing.Size(220, 510);
            this.groupControl_Categorias.TabIndex = 0;
            this.groupControl_Categorias.Text = "Categorías";
            // 
            // listBox_Categorias
            // 
            this.listBox_Categorias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_Categorias.Location = new System.Drawing.Point(2, 21);
            this.listBox_Categorias.Name = "listBox_Categorias";
            this.listBox_Categorias.Size = new System.Drawing.Size(216, 487);
            this.listBox_Categorias.TabIndex = 0;
            this.listBox_Categorias.SelectedIndexChanged += new System.EventHandler(this.ListBoxCategoriasSelectedIndexChanged);
            // 
            // groupControl_Reportes
            // 
            this.groupControl_Reportes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl_Reportes.Controls.Add(this.listBox_Reportes);
            this.groupControl_Reportes.Location = new System.Drawing.Point(240, 12);
            this.groupControl_Reportes.Name = "groupControl_Reportes";
            this.groupControl_Reportes.Size = new System.Drawing.Size(260, 510);
            this.groupControl_Reportes.TabIndex = 1;
            this.groupControl_Reportes.Text = "Reportes";
            // 
            // listBox_Reportes
            // 
            this.listBox_Reportes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_Reportes.Location = new System.Drawing.Point(2, 21);
            this.listBox_Reportes.Name = "listBox_Reportes";
            this.listBox_Reportes.Size = new System.Drawing.Size(256, 487);
            this.listBox_Reportes.TabIndex = 0;
            this.listBox_Reportes.SelectedIndexChanged += new System.EventHandler(this.ListBoxReportesSelectedIndexChanged);
            this.listBox_Reportes.DoubleClick += new System.EventHandler(this.ListBoxReportesDoubleClick);
            // 
            // lbl_Descripcion
            // 
            this.lbl_Descripcion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Descripcion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Descripcion.Location = new System.Drawing.Point(510, 12);
            this.lbl_Descripcion.Name = "lbl_Descripcion";
            this.lbl_Descripcion.Size = new System.Drawing.Size(370, 40);
            this.lbl_Descripcion.TabIndex = 2;
            // 
            // groupControl_Pacientes
            // 
            this.groupControl_Pacientes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl_Pacientes.Controls.Add(this.chk_TodosLosPacientes);
            this.groupControl_Pacientes.Controls.Add(this.txt_Buscar);
            this.groupControl_Pacientes.Controls.Add(this.gridControl_Pacientes);
            this.groupControl_Pacientes.Location = new System.Drawing.Point(510, 58);
            this.groupControl_Pacientes.Name = "groupControl_Pacientes";
            this.groupControl_Pacientes.Size = new System.Drawing.Size(370, 330);
            this.groupControl_Pacientes.TabIndex = 3;
            this.groupControl_Pacientes.Text = "Pacientes";
            // 
            // chk_TodosLosPacientes
            // 
            this.chk_TodosLosPacientes.Location = new System.Drawing.Point(10, 25);
            this.chk_TodosLosPacientes.Name = "chk_TodosLosPacientes";
            this.chk_TodosLosPacientes.Properties.Caption = "Todos los pacientes";
            this.chk_TodosLosPacientes.Size = new System.Drawing.Size(200, 19);
            this.chk_TodosLosPacientes.TabIndex = 0;
            // 
            // txt_Buscar
            // 
            this.txt_Buscar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Buscar.Location = new System.Drawing.Point(10, 50);
            this.txt_Buscar.Name = "txt_Buscar";
            this.txt_Buscar.Size = new System.Drawing.Size(350, 20);
            this.txt_Buscar.TabIndex = 1;
            this.txt_Buscar.EditValueChanged += new System.EventHandler(this.TxtBuscarEditValueChanged);
            // 
            // gridControl_Pacientes
            // 
            this.gridControl_Pacientes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl_Pacientes.Location = new System.Drawing.Point(10, 78);
            this.gridControl_Pacientes.MainView = this.gridView_Pacientes;
            this.gridControl_Pacientes.Name = "gridControl_Pacientes";
            this.gridControl_Pacientes.Size = new System.Drawing.Size(350, 242);
            this.gridControl_Pacientes.TabIndex = 2;
            this.gridControl_Pacientes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Pacientes});
            // 
            // gridView_Pacientes
            // 
            this.gridView_Pacientes.GridControl = this.gridControl_Pacientes;
            this.gridView_Pacientes.Name = "gridView_Pacientes";
            this.gridView_Pacientes.OptionsBehavior.Editable = false;
            this.gridView_Pacientes.OptionsView.ShowGroupPanel = false;
            // 
            // groupControl_Periodo
            // 
            this.groupControl_Periodo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl_Periodo.Controls.Add(this.lbl_Desde);
            this.groupControl_Periodo.Controls.Add(this.dateEdit_Desde);
            this.groupControl_Periodo.Controls.Add(this.lbl_Hasta);
            this.groupControl_Periodo.Controls.Add(this.dateEdit_Hasta);
            this.groupControl_Periodo.Location = new System.Drawing.Point(510, 396);
            this.groupControl_Periodo.Name = "groupControl_Periodo";
            this.groupControl_Periodo.Size = new System.Drawing.Size(370, 80);
            this.groupControl_Periodo.TabIndex = 4;
            this.groupControl_Periodo.Text = "Periodo";
            // 
            // lbl_Desde
            // 
            this.lbl_Desde.Location = new System.Drawing.Point(10, 35);
            this.lbl_Desde.Name = "lbl_Desde";
            this.lbl_Desde.Size = new System.Drawing.Size(40, 13);
            this.lbl_Desde.TabIndex = 0;
            this.lbl_Desde.Text = "Desde:";
            // 
            // dateEdit_Desde
            // 
            this.dateEdit_Desde.Location = new System.Drawing.Point(55, 32);
            this.dateEdit_Desde.Name = "dateEdit_Desde";
            this.dateEdit_Desde.Size = new System.Drawing.Size(120, 20);
            this.dateEdit_Desde.TabIndex = 1;
            // 
            // lbl_Hasta
            // 
            this.lbl_Hasta.Location = new System.Drawing.Point(190, 35);
            this.lbl_Hasta.Name = "lbl_Hasta";
            this.lbl_Hasta.Size = new System.Drawing.Size(40, 13);
            this.lbl_Hasta.TabIndex = 2;
            this.lbl_Hasta.Text = "Hasta:";
            // 
            // dateEdit_Hasta
            // 
            this.dateEdit_Hasta.Location = new System.Drawing.Point(235, 32);
            this.dateEdit_Hasta.Name = "dateEdit_Hasta";
            this.dateEdit_Hasta.Size = new System.Drawing.Size(120, 20);
            this.dateEdit_Hasta.TabIndex = 3;
            // 
            // btn_Generar
            // 
            this.btn_Generar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Generar.Location = new System.Drawing.Point(650, 490);
            this.btn_Generar.Name = "btn_Generar";
            this.btn_Generar.Size = new System.Drawing.Size(110, 32);
            this.btn_Generar.TabIndex = 5;
            this.btn_Generar.Text = "Generar Reporte";
            this.btn_Generar.Click += new System.EventHandler(this.BtnGenerarClick);
            // 
            // btn_Cerrar
            // 
            this.btn_Cerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cerrar.Location = new System.Drawing.Point(770, 490);
            this.btn_Cerrar.Name = "btn_Cerrar";
            this.btn_Cerrar.Size = new System.Drawing.Size(110, 32);
            this.btn_Cerrar.TabIndex = 6;
            this.btn_Cerrar.Text = "Cerrar";
            this.btn_Cerrar.Click += new System.EventHandler(this.BtnCerrarClick);
            // 
            // FrmReportes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 534);
            this.Controls.Add(this.groupControl_Categorias);
            this.Controls.Add(this.groupControl_Reportes);
            this.Controls.Add(this.lbl_Descripcion);
            this.Controls.Add(this.groupControl_Pacientes);
            this.Controls.Add(this.groupControl_Periodo);
            this.Controls.Add(this.btn_Generar);
            this.Controls.Add(this.btn_Cerrar);
            this.Name = "FrmReportes";
            this.Text = "Centro de Reportes";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Categorias)).EndInit();
            this.groupControl_Categorias.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBox_Categorias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Reportes)).EndInit();
            this.groupControl_Reportes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBox_Reportes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Pacientes)).EndInit();
            this.groupControl_Pacientes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Pacientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Pacientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Periodo)).EndInit();
            this.groupControl_Periodo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl_Categorias;
        private DevExpress.XtraEditors.ListBoxControl listBox_Categorias;
        private DevExpress.XtraEditors.GroupControl groupControl_Reportes;
        private DevExpress.XtraEditors.ListBoxControl listBox_Reportes;
        private DevExpress.XtraEditors.LabelControl lbl_Descripcion;
        private DevExpress.XtraEditors.GroupControl groupControl_Pacientes;
        private DevExpress.XtraEditors.CheckEdit chk_TodosLosPacientes;
        private DevExpress.XtraEditors.TextEdit txt_Buscar;
        private DevExpress.XtraGrid.GridControl gridControl_Pacientes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Pacientes;
        private DevExpress.XtraEditors.GroupControl groupControl_Periodo;
        private DevExpress.XtraEditors.LabelControl lbl_Desde;
        private DevExpress.XtraEditors.DateEdit dateEdit_Desde;
        private DevExpress.XtraEditors.LabelControl lbl_Hasta;
        private DevExpress.XtraEditors.DateEdit dateEdit_Hasta;
        private DevExpress.XtraEditors.SimpleButton btn_Generar;
        private DevExpress.XtraEditors.SimpleButton btn_Cerrar;
    }
}
