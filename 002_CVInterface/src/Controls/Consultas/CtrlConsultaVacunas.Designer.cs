namespace CV.Interface.Controls.Consultas
{
    partial class CtrlConsultaVacunas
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
            this.groupControl_Vacunas = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Vacuna = new DevExpress.XtraEditors.LabelControl();
            this.lue_Vacuna = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl_Notas = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Notas = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Vacunas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Vacunas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btn_Agregar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Eliminar = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Vacunas.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl_Vacunas
            // 
            this.groupControl_Vacunas.Controls.Add(this.btn_Eliminar);
            this.groupControl_Vacunas.Controls.Add(this.btn_Agregar);
            this.groupControl_Vacunas.Controls.Add(this.gridControl_Vacunas);
            this.groupControl_Vacunas.Controls.Add(this.textEdit_Notas);
            this.groupControl_Vacunas.Controls.Add(this.labelControl_Notas);
            this.groupControl_Vacunas.Controls.Add(this.lue_Vacuna);
            this.groupControl_Vacunas.Controls.Add(this.labelControl_Vacuna);
            this.groupControl_Vacunas.Location = new System.Drawing.Point(8, 8);
            this.groupControl_Vacunas.Name = "groupControl_Vacunas";
            this.groupControl_Vacunas.Size = new System.Drawing.Size(700, 300);
            this.groupControl_Vacunas.TabIndex = 0;
            this.groupControl_Vacunas.Text = "Vacunas aplicadas";
            // 
            // labelControl_Vacuna
            // 
            this.labelControl_Vacuna.Location = new System.Drawing.Point(10, 29);
            this.labelControl_Vacuna.Name = "labelControl_Vacuna";
            this.labelControl_Vacuna.Size = new System.Drawing.Size(45, 13);
            this.labelControl_Vacuna.Text = "Vacuna";
            // 
            // lue_Vacuna
            // 
            this.lue_Vacuna.Location = new System.Drawing.Point(60, 26);
            this.lue_Vacuna.Name = "lue_Vacuna";
            this.lue_Vacuna.Properties.NullText = "";
            this.lue_Vacuna.Size = new System.Drawing.Size(250, 20);
            this.lue_Vacuna.TabIndex = 0;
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
            // gridControl_Vacunas
            // 
            this.gridControl_Vacunas.Location = new System.Drawing.Point(10, 52);
            this.gridControl_Vacunas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Vacunas});
            this.gridControl_Vacunas.Name = "gridControl_Vacunas";
            this.gridControl_Vacunas.MainView = this.gridView_Vacunas;
            this.gridControl_Vacunas.Size = new System.Drawing.Size(554, 240);
            this.gridControl_Vacunas.TabIndex = 2;
            // 
            // gridView_Vacunas
            // 
            this.gridView_Vacunas.Name = "gridView_Vacunas";
            this.gridView_Vacunas.GridControl = this.gridControl_Vacunas;
            this.gridView_Vacunas.OptionsBehavior.Editable = false;
            this.gridView_Vacunas.OptionsView.ShowGroupPanel = false;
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
            // CtrlConsultaVacunas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupControl_Vacunas);
            this.Name = "CtrlConsultaVacunas";
            this.Size = new System.Drawing.Size(716, 316);
            this.groupControl_Vacunas.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl_Vacunas;
        private DevExpress.XtraEditors.LabelControl labelControl_Vacuna;
        private DevExpress.XtraEditors.LookUpEdit lue_Vacuna;
        private DevExpress.XtraEditors.LabelControl labelControl_Notas;
        private DevExpress.XtraEditors.TextEdit textEdit_Notas;
        private DevExpress.XtraGrid.GridControl gridControl_Vacunas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Vacunas;
        private DevExpress.XtraEditors.SimpleButton btn_Agregar;
        private DevExpress.XtraEditors.SimpleButton btn_Eliminar;
    }
}
