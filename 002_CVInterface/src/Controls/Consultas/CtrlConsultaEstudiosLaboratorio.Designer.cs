namespace CV.Interface.Controls.Consultas
{
    partial class CtrlConsultaEstudiosLaboratorio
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
            this.groupControl_Estudios = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Laboratorio = new DevExpress.XtraEditors.LabelControl();
            this.lue_Laboratorio = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl_Notas = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Notas = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Laboratorios = new DevExpress.XtraGrid.GridControl();
            this.gridView_Laboratorios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btn_Agregar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Eliminar = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_EstudiosSolicitados = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_EstudiosSolicitados = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_Resultados = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Resultados = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_Estudios.SuspendLayout();
            this.groupControl_EstudiosSolicitados.SuspendLayout();
            this.groupControl_Resultados.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl_Estudios
            // 
            this.groupControl_Estudios.Controls.Add(this.btn_Eliminar);
            this.groupControl_Estudios.Controls.Add(this.btn_Agregar);
            this.groupControl_Estudios.Controls.Add(this.gridControl_Laboratorios);
            this.groupControl_Estudios.Controls.Add(this.textEdit_Notas);
            this.groupControl_Estudios.Controls.Add(this.labelControl_Notas);
            this.groupControl_Estudios.Controls.Add(this.lue_Laboratorio);
            this.groupControl_Estudios.Controls.Add(this.labelControl_Laboratorio);
            this.groupControl_Estudios.Location = new System.Drawing.Point(8, 8);
            this.groupControl_Estudios.Name = "groupControl_Estudios";
            this.groupControl_Estudios.Size = new System.Drawing.Size(700, 220);
            this.groupControl_Estudios.TabIndex = 0;
            this.groupControl_Estudios.Text = "Estudios de Laboratorio";
            // 
            // labelControl_Laboratorio
            // 
            this.labelControl_Laboratorio.Location = new System.Drawing.Point(10, 29);
            this.labelControl_Laboratorio.Name = "labelControl_Laboratorio";
            this.labelControl_Laboratorio.Size = new System.Drawing.Size(45, 13);
            this.labelControl_Laboratorio.Text = "Estudio";
            // 
            // lue_Laboratorio
            // 
            this.lue_Laboratorio.Location = new System.Drawing.Point(60, 26);
            this.lue_Laboratorio.Name = "lue_Laboratorio";
            this.lue_Laboratorio.Properties.NullText = "";
            this.lue_Laboratorio.Size = new System.Drawing.Size(250, 20);
            this.lue_Laboratorio.TabIndex = 0;
            // 
            // labelControl_Notas
            // 
            this.labelControl_Notas.Location = new System.Drawing.Point(320, 29);
            this.labelControl_Notas.Name = "labelControl_Notas";
            this.labelControl_Notas.Size = new System.Drawing.Size(35, 13);
            this.labelControl_Notas.Text = "Notas";
            // 
            // textEdit_Notas
            // 
            this.textEdit_Notas.Location = new System.Drawing.Point(360, 26);
            this.textEdit_Notas.Name = "textEdit_Notas";
            this.textEdit_Notas.Properties.MaxLength = 200;
            this.textEdit_Notas.Size = new System.Drawing.Size(330, 20);
            this.textEdit_Notas.TabIndex = 1;
            // 
            // gridControl_Laboratorios
            // 
            this.gridControl_Laboratorios.Location = new System.Drawing.Point(10, 52);
            this.gridControl_Laboratorios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Laboratorios});
            this.gridControl_Laboratorios.Name = "gridControl_Laboratorios";
            this.gridControl_Laboratorios.MainView = this.gridView_Laboratorios;
            this.gridControl_Laboratorios.Size = new System.Drawing.Size(554, 160);
            this.gridControl_Laboratorios.TabIndex = 2;
            // 
            // gridView_Laboratorios
            // 
            this.gridView_Laboratorios.Name = "gridView_Laboratorios";
            this.gridView_Laboratorios.GridControl = this.gridControl_Laboratorios;
            this.gridView_Laboratorios.OptionsBehavior.Editable = false;
            this.gridView_Laboratorios.OptionsView.ShowGroupPanel = false;
            // 
            // btn_Agregar
            // 
            this.btn_Agregar.Location = new System.Drawing.Point(570, 52);
            this.btn_Agregar.Name = "btn_Agregar";
            this.btn_Agregar.Size = new System.Drawing.Size(120, 30);
            this.btn_Agregar.TabIndex = 3;
            this.btn_Agregar.Text = "Agregar";
            this.btn_Agregar.Click += new System.EventHandler(this.BtnAgregarClick);
            // 
            // btn_Eliminar
            // 
            this.btn_Eliminar.Location = new System.Drawing.Point(570, 88);
            this.btn_Eliminar.Name = "btn_Eliminar";
            this.btn_Eliminar.Size = new System.Drawing.Size(120, 30);
            this.btn_Eliminar.TabIndex = 4;
            this.btn_Eliminar.Text = "Eliminar";
            this.btn_Eliminar.Click += new System.EventHandler(this.BtnEliminarClick);
            // 
            // groupControl_EstudiosSolicitados
            // 
            this.groupControl_EstudiosSolicitados.Controls.Add(this.memoEdit_EstudiosSolicitados);
            this.groupControl_EstudiosSolicitados.Location = new System.Drawing.Point(8, 234);
            this.groupControl_EstudiosSolicitados.Name = "groupControl_EstudiosSolicitados";
            this.groupControl_EstudiosSolicitados.Size = new System.Drawing.Size(346, 190);
            this.groupControl_EstudiosSolicitados.TabIndex = 1;
            this.groupControl_EstudiosSolicitados.Text = "Estudios Solicitados";
            // 
            // memoEdit_EstudiosSolicitados
            // 
            this.memoEdit_EstudiosSolicitados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_EstudiosSolicitados.Name = "memoEdit_EstudiosSolicitados";
            this.memoEdit_EstudiosSolicitados.Properties.MaxLength = 2000;
            this.memoEdit_EstudiosSolicitados.TabIndex = 0;
            this.memoEdit_EstudiosSolicitados.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // groupControl_Resultados
            // 
            this.groupControl_Resultados.Controls.Add(this.memoEdit_Resultados);
            this.groupControl_Resultados.Location = new System.Drawing.Point(362, 234);
            this.groupControl_Resultados.Name = "groupControl_Resultados";
            this.groupControl_Resultados.Size = new System.Drawing.Size(346, 190);
            this.groupControl_Resultados.TabIndex = 2;
            this.groupControl_Resultados.Text = "Resultados";
            // 
            // memoEdit_Resultados
            // 
            this.memoEdit_Resultados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Resultados.Name = "memoEdit_Resultados";
            this.memoEdit_Resultados.Properties.MaxLength = 2000;
            this.memoEdit_Resultados.TabIndex = 0;
            this.memoEdit_Resultados.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // CtrlConsultaEstudiosLaboratorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupControl_Resultados);
            this.Controls.Add(this.groupControl_EstudiosSolicitados);
            this.Controls.Add(this.groupControl_Estudios);
            this.Name = "CtrlConsultaEstudiosLaboratorio";
            this.Size = new System.Drawing.Size(716, 432);
            this.groupControl_Estudios.ResumeLayout(false);
            this.groupControl_EstudiosSolicitados.ResumeLayout(false);
            this.groupControl_Resultados.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl_Estudios;
        private DevExpress.XtraEditors.LabelControl labelControl_Laboratorio;
        private DevExpress.XtraEditors.LookUpEdit lue_Laboratorio;
        private DevExpress.XtraEditors.LabelControl labelControl_Notas;
        private DevExpress.XtraEditors.TextEdit textEdit_Notas;
        private DevExpress.XtraGrid.GridControl gridControl_Laboratorios;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Laboratorios;
        private DevExpress.XtraEditors.SimpleButton btn_Agregar;
        private DevExpress.XtraEditors.SimpleButton btn_Eliminar;
        private DevExpress.XtraEditors.GroupControl groupControl_EstudiosSolicitados;
        private DevExpress.XtraEditors.MemoEdit memoEdit_EstudiosSolicitados;
        private DevExpress.XtraEditors.GroupControl groupControl_Resultados;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Resultados;
    }
}
