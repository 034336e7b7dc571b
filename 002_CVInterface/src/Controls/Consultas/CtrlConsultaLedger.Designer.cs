namespace CV.Interface.Controls.Consultas
{
    partial class CtrlConsultaLedger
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
            this.groupControl_Cargos = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Concepto = new DevExpress.XtraEditors.LabelControl();
            this.lue_Concepto = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl_CargoTipo = new DevExpress.XtraEditors.LabelControl();
            this.lue_CargoTipo = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl_Importe = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit_Importe = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl_Observaciones = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Observaciones = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Cargos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Cargos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btn_Agregar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Eliminar = new DevExpress.XtraEditors.SimpleButton();
            this.label_Total = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Cargos.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl_Cargos
            // 
            this.groupControl_Cargos.Controls.Add(this.label_Total);
            this.groupControl_Cargos.Controls.Add(this.btn_Eliminar);
            this.groupControl_Cargos.Controls.Add(this.btn_Agregar);
            this.groupControl_Cargos.Controls.Add(this.gridControl_Cargos);
            this.groupControl_Cargos.Controls.Add(this.textEdit_Observaciones);
            this.groupControl_Cargos.Controls.Add(this.labelControl_Observaciones);
            this.groupControl_Cargos.Controls.Add(this.calcEdit_Importe);
            this.groupControl_Cargos.Controls.Add(this.labelControl_Importe);
            this.groupControl_Cargos.Controls.Add(this.lue_Concepto);
            this.groupControl_Cargos.Controls.Add(this.labelControl_Concepto);
            this.groupControl_Cargos.Controls.Add(this.lue_CargoTipo);
            this.groupControl_Cargos.Controls.Add(this.labelControl_CargoTipo);
            this.groupControl_Cargos.Location = new System.Drawing.Point(8, 8);
            this.groupControl_Cargos.Name = "groupControl_Cargos";
            this.groupControl_Cargos.Size = new System.Drawing.Size(700, 330);
            this.groupControl_Cargos.TabIndex = 0;
            this.groupControl_Cargos.Text = "Cargos por Consulta";
            // 
            // labelControl_Concepto
            // 
            this.labelControl_Concepto.Location = new System.Drawing.Point(10, 29);
            this.labelControl_Concepto.Name = "labelControl_Concepto";
            this.labelControl_Concepto.Size = new System.Drawing.Size(55, 13);
            this.labelControl_Concepto.Text = "Concepto";
            // 
            // lue_Concepto
            // 
            this.lue_Concepto.Location = new System.Drawing.Point(70, 26);
            this.lue_Concepto.Name = "lue_Concepto";
            this.lue_Concepto.Properties.NullText = "";
            this.lue_Concepto.Size = new System.Drawing.Size(200, 20);
            this.lue_Concepto.TabIndex = 0;
            // 
            // labelControl_CargoTipo
            // 
            this.labelControl_CargoTipo.Location = new System.Drawing.Point(10, 53);
            this.labelControl_CargoTipo.Name = "labelControl_CargoTipo";
            this.labelControl_CargoTipo.Size = new System.Drawing.Size(55, 13);
            this.labelControl_CargoTipo.Text = "Tipo";
            // 
            // lue_CargoTipo
            // 
            this.lue_CargoTipo.Location = new System.Drawing.Point(70, 50);
            this.lue_CargoTipo.Name = "lue_CargoTipo";
            this.lue_CargoTipo.Properties.NullText = "";
            this.lue_CargoTipo.Size = new System.Drawing.Size(200, 20);
            this.lue_CargoTipo.TabIndex = 6;
            // 
            // labelControl_Importe
            // 
            this.labelControl_Importe.Location = new System.Drawing.Point(280, 29);
            this.labelControl_Importe.Name = "labelControl_Importe";
            this.labelControl_Importe.Size = new System.Drawing.Size(45, 13);
            this.labelControl_Importe.Text = "Importe";
            // 
            // calcEdit_Importe
            // 
            this.calcEdit_Importe.Location = new System.Drawing.Point(330, 26);
            this.calcEdit_Importe.Name = "calcEdit_Importe";
            this.calcEdit_Importe.DecimalPlaces = 2;
            this.calcEdit_Importe.Size = new System.Drawing.Size(100, 20);
            this.calcEdit_Importe.TabIndex = 1;
            // 
            // labelControl_Observaciones
            // 
            this.labelControl_Observaciones.Location = new System.Drawing.Point(440, 29);
            this.labelControl_Observaciones.Name = "labelControl_Observaciones";
            this.labelControl_Observaciones.Size = new System.Drawing.Size(80, 13);
            this.labelControl_Observaciones.Text = "Observaciones";
            // 
            // textEdit_Observaciones
            // 
            this.textEdit_Observaciones.Location = new System.Drawing.Point(525, 26);
            this.textEdit_Observaciones.Name = "textEdit_Observaciones";
            this.textEdit_Observaciones.Properties.MaxLength = 200;
            this.textEdit_Observaciones.Size = new System.Drawing.Size(165, 20);
            this.textEdit_Observaciones.TabIndex = 2;
            // 
            // gridControl_Cargos
            // 
            this.gridControl_Cargos.Location = new System.Drawing.Point(10, 76);
            this.gridControl_Cargos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Cargos});
            this.gridControl_Cargos.Name = "gridControl_Cargos";
            this.gridControl_Cargos.MainView = this.gridView_Cargos;
            this.gridControl_Cargos.Size = new System.Drawing.Size(554, 222);
            this.gridControl_Cargos.TabIndex = 3;
            // 
            // gridView_Cargos
            // 
            this.gridView_Cargos.Name = "gridView_Cargos";
            this.gridView_Cargos.GridControl = this.gridControl_Cargos;
            this.gridView_Cargos.OptionsBehavior.Editable = false;
            this.gridView_Cargos.OptionsView.ShowGroupPanel = false;
            // 
            // btn_Agregar
            // 
            this.btn_Agregar.Location = new System.Drawing.Point(570, 52);
            this.btn_Agregar.Name = "btn_Agregar";
            this.btn_Agregar.Size = new System.Drawing.Size(120, 30);
            this.btn_Agregar.TabIndex = 4;
            this.btn_Agregar.Text = "Agregar";
            this.btn_Agregar.Click += new System.EventHandler(this.BtnAgregarClick);
            // 
            // btn_Eliminar
            // 
            this.btn_Eliminar.Location = new System.Drawing.Point(570, 88);
            this.btn_Eliminar.Name = "btn_Eliminar";
            this.btn_Eliminar.Size = new System.Drawing.Size(120, 30);
            this.btn_Eliminar.TabIndex = 5;
            this.btn_Eliminar.Text = "Eliminar";
            this.btn_Eliminar.Click += new System.EventHandler(this.BtnEliminarClick);
            // 
            // label_Total
            // 
            this.label_Total.Location = new System.Drawing.Point(10, 306);
            this.label_Total.Name = "label_Total";
            this.label_Total.Size = new System.Drawing.Size(554, 13);
            // 
            // CtrlConsultaLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupControl_Cargos);
            this.Name = "CtrlConsultaLedger";
            this.Size = new System.Drawing.Size(716, 346);
            this.groupControl_Cargos.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl_Cargos;
        private DevExpress.XtraEditors.LabelControl labelControl_Concepto;
        private DevExpress.XtraEditors.LookUpEdit lue_Concepto;
        private DevExpress.XtraEditors.LabelControl labelControl_CargoTipo;
        private DevExpress.XtraEditors.LookUpEdit lue_CargoTipo;
        private DevExpress.XtraEditors.LabelControl labelControl_Importe;
        private DevExpress.XtraEditors.CalcEdit calcEdit_Importe;
        private DevExpress.XtraEditors.LabelControl labelControl_Observaciones;
        private DevExpress.XtraEditors.TextEdit textEdit_Observaciones;
        private DevExpress.XtraGrid.GridControl gridControl_Cargos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Cargos;
        private DevExpress.XtraEditors.SimpleButton btn_Agregar;
        private DevExpress.XtraEditors.SimpleButton btn_Eliminar;
        private DevExpress.XtraEditors.LabelControl label_Total;
    }
}
