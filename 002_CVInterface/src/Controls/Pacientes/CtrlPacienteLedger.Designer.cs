namespace CV.Interface.Controls.Pacientes
{
    partial class CtrlPacienteLedger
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
            this.groupControl_Cargo = new DevExpress.XtraEditors.GroupControl();
            this.label_Concepto = new DevExpress.XtraEditors.LabelControl();
            this.lue_Concepto = new DevExpress.XtraEditors.LookUpEdit();
            this.label_CargoTipo = new DevExpress.XtraEditors.LabelControl();
            this.lue_CargoTipo = new DevExpress.XtraEditors.LookUpEdit();
            this.label_Importe = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit_Importe = new DevExpress.XtraEditors.CalcEdit();
            this.label_IvaPercent = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_IvaPercent = new CV.Interface.DxControls.SpinEditExt();
            this.label_FechaCargo = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_FechaCargo = new DevExpress.XtraEditors.DateEdit();
            this.label_ObservacionesCargo = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_ObservacionesCargo = new DevExpress.XtraEditors.TextEdit();
            this.btn_AgregarCargo = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Pago = new DevExpress.XtraEditors.GroupControl();
            this.label_FormaDePago = new DevExpress.XtraEditors.LabelControl();
            this.lue_FormaDePago = new DevExpress.XtraEditors.LookUpEdit();
            this.label_Monto = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit_Monto = new DevExpress.XtraEditors.CalcEdit();
            this.label_FechaPago = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_FechaPago = new DevExpress.XtraEditors.DateEdit();
            this.label_ObservacionesPago = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_ObservacionesPago = new DevExpress.XtraEditors.TextEdit();
            this.btn_AgregarPago = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Saldo = new DevExpress.XtraEditors.GroupControl();
            this.label_TotalCargos = new DevExpress.XtraEditors.LabelControl();
            this.label_TotalPagos = new DevExpress.XtraEditors.LabelControl();
            this.label_Saldo = new DevExpress.XtraEditors.LabelControl();
            this.label_Pendientes = new DevExpress.XtraEditors.LabelControl();
            this.btn_EliminarMovimiento = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Ledger = new DevExpress.XtraGrid.GridControl();
            this.gridView_Ledger = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Cargo)).BeginInit();
            this.groupControl_Cargo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Concepto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_CargoTipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit_Importe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_IvaPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FechaCargo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ObservacionesCargo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Pago)).BeginInit();
            this.groupControl_Pago.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lue_FormaDePago.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit_Monto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FechaPago.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ObservacionesPago.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Saldo)).BeginInit();
            this.groupControl_Saldo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Ledger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Ledger)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.AutoScroll = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.groupControl_Cargo);
            this.panelControl1.Controls.Add(this.groupControl_Pago);
            this.panelControl1.Controls.Add(this.groupControl_Saldo);
            this.panelControl1.Controls.Add(this.gridControl_Ledger);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1110, 590);
            this.panelControl1.TabIndex = 0;
            this.groupControl_Cargo.Controls.Add(this.label_Concepto);
            this.groupControl_Cargo.Controls.Add(this.lue_Concepto);
            this.groupControl_Cargo.Controls.Add(this.label_Importe);
            this.groupControl_Cargo.Controls.Add(this.calcEdit_Importe);
            this.groupControl_Cargo.Controls.Add(this.label_IvaPercent);
            this.groupControl_Cargo.Controls.Add(this.spinEdit_IvaPercent);
            this.groupControl_Cargo.Controls.Add(this.label_FechaCargo);
            this.groupControl_Cargo.Controls.Add(this.dateEdit_FechaCargo);
            this.groupControl_Cargo.Controls.Add(this.label_ObservacionesCargo);
            this.groupControl_Cargo.Controls.Add(this.textEdit_ObservacionesCargo);
            this.groupControl_Cargo.Controls.Add(this.label_CargoTipo);
            this.groupControl_Cargo.Controls.Add(this.lue_CargoTipo);
            this.groupControl_Cargo.Controls.Add(this.btn_AgregarCargo);
            this.groupControl_Pago.Controls.Add(this.label_FormaDePago);
            this.groupControl_Pago.Controls.Add(this.lue_FormaDePago);
            this.groupControl_Pago.Controls.Add(this.label_Monto);
            this.groupControl_Pago.Controls.Add(this.calcEdit_Monto);
            this.groupControl_Pago.Controls.Add(this.label_FechaPago);
            this.groupControl_Pago.Controls.Add(this.dateEdit_FechaPago);
            this.groupControl_Pago.Controls.Add(this.label_ObservacionesPago);
            this.groupControl_Pago.Controls.Add(this.textEdit_ObservacionesPago);
            this.groupControl_Pago.Controls.Add(this.btn_AgregarPago);
            this.groupControl_Saldo.Controls.Add(this.label_TotalCargos);
            this.groupControl_Saldo.Controls.Add(this.label_TotalPagos);
            this.groupControl_Saldo.Controls.Add(this.label_Saldo);
            this.groupControl_Saldo.Controls.Add(this.label_Pendientes);
            this.groupControl_Saldo.Controls.Add(this.btn_EliminarMovimiento);
            // 
            // groupControl_Cargo
            // 
            this.groupControl_Cargo.Location = new System.Drawing.Point(6, 6);
            this.groupControl_Cargo.Name = "groupControl_Cargo";
            this.groupControl_Cargo.Size = new System.Drawing.Size(420, 180);
            this.groupControl_Cargo.TabIndex = 0;
            this.groupControl_Cargo.Text = "Cargo";
            // 
            // label_Concepto
            // 
            this.label_Concepto.Location = new System.Drawing.Point(10, 31);
            this.label_Concepto.Name = "label_Concepto";
            this.label_Concepto.Size = new System.Drawing.Size(94, 13);
            this.label_Concepto.TabIndex = 0;
            this.label_Concepto.Text = "Concepto";
            // 
            // lue_Concepto
            // 
            this.lue_Concepto.Location = new System.Drawing.Point(110, 28);
            this.lue_Concepto.Name = "lue_Concepto";
            this.lue_Concepto.Size = new System.Drawing.Size(300, 20);
            this.lue_Concepto.TabIndex = 1;
            // 
            // label_Importe
            // 
            this.label_Importe.Location = new System.Drawing.Point(10, 55);
            this.label_Importe.Name = "label_Importe";
            this.label_Importe.Size = new System.Drawing.Size(94, 13);
            this.label_Importe.TabIndex = 2;
            this.label_Importe.Text = "Importe";
            // 
            // calcEdit_Importe
            // 
            this.calcEdit_Importe.Location = new System.Drawing.Point(110, 52);
            this.calcEdit_Importe.Name = "calcEdit_Importe";
            this.calcEdit_Importe.Size = new System.Drawing.Size(120, 20);
            this.calcEdit_Importe.TabIndex = 3;
            // 
            // label_IvaPercent
            // 
            this.label_IvaPercent.Location = new System.Drawing.Point(230, 55);
            this.label_IvaPercent.Name = "label_IvaPercent";
            this.label_IvaPercent.Size = new System.Drawing.Size(54, 13);
            this.label_IvaPercent.TabIndex = 4;
            this.label_IvaPercent.Text = "IVA %";
            // 
            // spinEdit_IvaPercent
            // 
            this.spinEdit_IvaPercent.Location = new System.Drawing.Point(290, 52);
            this.spinEdit_IvaPercent.Name = "spinEdit_IvaPercent";
            this.spinEdit_IvaPercent.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.spinEdit_IvaPercent.Size = new System.Drawing.Size(60, 20);
            this.spinEdit_IvaPercent.TabIndex = 5;
            // 
            // label_FechaCargo
            // 
            this.label_FechaCargo.Location = new System.Drawing.Point(10, 79);
            this.label_FechaCargo.Name = "label_FechaCargo";
            this.label_FechaCargo.Size = new System.Drawing.Size(94, 13);
            this.label_FechaCargo.TabIndex = 6;
            this.label_FechaCargo.Text = "Fecha";
            // 
            // dateEdit_FechaCargo
            // 
            this.dateEdit_FechaCargo.Location = new System.Drawing.Point(110, 76);
            this.dateEdit_FechaCargo.Name = "dateEdit_FechaCargo";
            this.dateEdit_FechaCargo.Size = new System.Drawing.Size(120, 20);
            this.dateEdit_FechaCargo.TabIndex = 7;
            // 
            // label_ObservacionesCargo
            // 
            this.label_ObservacionesCargo.Location = new System.Drawing.Point(10, 103);
            this.label_ObservacionesCargo.Name = "label_ObservacionesCargo";
            this.label_ObservacionesCargo.Size = new System.Drawing.Size(94, 13);
            this.label_ObservacionesCargo.TabIndex = 8;
            this.label_ObservacionesCargo.Text = "Observaciones";
            // 
            // textEdit_ObservacionesCargo
            // 
            this.textEdit_ObservacionesCargo.Location = new System.Drawing.Point(110, 100);
            this.textEdit_ObservacionesCargo.Name = "textEdit_ObservacionesCargo";
            this.textEdit_ObservacionesCargo.Properties.MaxLength = 200;
            this.textEdit_ObservacionesCargo.Size = new System.Drawing.Size(300, 20);
            this.textEdit_ObservacionesCargo.TabIndex = 9;
            // 
            // label_CargoTipo
            // 
            this.label_CargoTipo.Location = new System.Drawing.Point(10, 127);
            this.label_CargoTipo.Name = "label_CargoTipo";
            this.label_CargoTipo.Size = new System.Drawing.Size(94, 13);
            this.label_CargoTipo.TabIndex = 11;
            this.label_CargoTipo.Text = "Tipo de cargo";
            // 
            // lue_CargoTipo
            // 
            this.lue_CargoTipo.Location = new System.Drawing.Point(110, 124);
            this.lue_CargoTipo.Name = "lue_CargoTipo";
            this.lue_CargoTipo.Size = new System.Drawing.Size(170, 20);
            this.lue_CargoTipo.TabIndex = 12;
            // 
            // btn_AgregarCargo
            // 
            this.btn_AgregarCargo.Location = new System.Drawing.Point(290, 140);
            this.btn_AgregarCargo.Name = "btn_AgregarCargo";
            this.btn_AgregarCargo.Size = new System.Drawing.Size(120, 26);
            this.btn_AgregarCargo.TabIndex = 10;
            this.btn_AgregarCargo.Text = "Agregar Cargo";
            this.btn_AgregarCargo.Click += new System.EventHandler(this.BtnAgregarCargoClick);
            // 
            // groupControl_Pago
            // 
            this.groupControl_Pago.Location = new System.Drawing.Point(432, 6);
            this.groupControl_Pago.Name = "groupControl_Pago";
            this.groupControl_Pago.Size = new System.Drawing.Size(420, 180);
            this.groupControl_Pago.TabIndex = 1;
            this.groupControl_Pago.Text = "Pago";
            // 
            // label_FormaDePago
            // 
            this.label_FormaDePago.Location = new System.Drawing.Point(10, 31);
            this.label_FormaDePago.Name = "label_FormaDePago";
            this.label_FormaDePago.Size = new System.Drawing.Size(94, 13);
            this.label_FormaDePago.TabIndex = 0;
            this.label_FormaDePago.Text = "Forma de pago";
            // 
            // lue_FormaDePago
            // 
            this.lue_FormaDePago.Location = new System.Drawing.Point(110, 28);
            this.lue_FormaDePago.Name = "lue_FormaDePago";
            this.lue_FormaDePago.Size = new System.Drawing.Size(300, 20);
            this.lue_FormaDePago.TabIndex = 1;
            // 
            // label_Monto
            // 
            this.label_Monto.Location = new System.Drawing.Point(10, 55);
            this.label_Monto.Name = "label_Monto";
            this.label_Monto.Size = new System.Drawing.Size(94, 13);
            this.label_Monto.TabIndex = 2;
            this.label_Monto.Text = "Monto";
            // 
            // calcEdit_Monto
            // 
            this.calcEdit_Monto.Location = new System.Drawing.Point(110, 52);
            this.calcEdit_Monto.Name = "calcEdit_Monto";
            this.calcEdit_Monto.Size = new System.Drawing.Size(120, 20);
            this.calcEdit_Monto.TabIndex = 3;
            // 
            // label_FechaPago
            // 
            this.label_FechaPago.Location = new System.Drawing.Point(10, 79);
            this.label_FechaPago.Name = "label_FechaPago";
            this.label_FechaPago.Size = new System.Drawing.Size(94, 13);
            this.label_FechaPago.TabIndex = 4;
            this.label_FechaPago.Text = "Fecha";
            // 
            // dateEdit_FechaPago
            // 
            this.dateEdit_FechaPago.Location = new System.Drawing.Point(110, 76);
            this.dateEdit_FechaPago.Name = "dateEdit_FechaPago";
            this.dateEdit_FechaPago.Size = new System.Drawing.Size(120, 20);
            this.dateEdit_FechaPago.TabIndex = 5;
            // 
            // label_ObservacionesPago
            // 
            this.label_ObservacionesPago.Location = new System.Drawing.Point(10, 103);
            this.label_ObservacionesPago.Name = "label_ObservacionesPago";
            this.label_ObservacionesPago.Size = new System.Drawing.Size(94, 13);
            this.label_ObservacionesPago.TabIndex = 6;
            this.label_ObservacionesPago.Text = "Observaciones";
            // 
            // textEdit_ObservacionesPago
            // 
            this.textEdit_ObservacionesPago.Location = new System.Drawing.Point(110, 100);
            this.textEdit_ObservacionesPago.Name = "textEdit_ObservacionesPago";
            this.textEdit_ObservacionesPago.Properties.MaxLength = 200;
            this.textEdit_ObservacionesPago.Size = new System.Drawing.Size(300, 20);
            this.textEdit_ObservacionesPago.TabIndex = 7;
            // 
            // btn_AgregarPago
            // 
            this.btn_AgregarPago.Location = new System.Drawing.Point(290, 140);
            this.btn_AgregarPago.Name = "btn_AgregarPago";
            this.btn_AgregarPago.Size = new System.Drawing.Size(120, 26);
            this.btn_AgregarPago.TabIndex = 8;
            this.btn_AgregarPago.Text = "Registrar Pago";
            this.btn_AgregarPago.Click += new System.EventHandler(this.BtnAgregarPagoClick);
            // 
            // groupControl_Saldo
            // 
            this.groupControl_Saldo.Location = new System.Drawing.Point(858, 6);
            this.groupControl_Saldo.Name = "groupControl_Saldo";
            this.groupControl_Saldo.Size = new System.Drawing.Size(250, 180);
            this.groupControl_Saldo.TabIndex = 2;
            this.groupControl_Saldo.Text = "Estado de Cuenta";
            // 
            // label_TotalCargos
            // 
            this.label_TotalCargos.Location = new System.Drawing.Point(12, 32);
            this.label_TotalCargos.Name = "label_TotalCargos";
            this.label_TotalCargos.Size = new System.Drawing.Size(226, 13);
            this.label_TotalCargos.TabIndex = 0;
            this.label_TotalCargos.Text = "";
            // 
            // label_TotalPagos
            // 
            this.label_TotalPagos.Location = new System.Drawing.Point(12, 56);
            this.label_TotalPagos.Name = "label_TotalPagos";
            this.label_TotalPagos.Size = new System.Drawing.Size(226, 13);
            this.label_TotalPagos.TabIndex = 1;
            this.label_TotalPagos.Text = "";
            // 
            // label_Saldo
            // 
            this.label_Saldo.Location = new System.Drawing.Point(12, 86);
            this.label_Saldo.Name = "label_Saldo";
            this.label_Saldo.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_Saldo.Size = new System.Drawing.Size(226, 13);
            this.label_Saldo.TabIndex = 2;
            this.label_Saldo.Text = "";
            // 
            // label_Pendientes
            // 
            this.label_Pendientes.Location = new System.Drawing.Point(12, 116);
            this.label_Pendientes.Name = "label_Pendientes";
            this.label_Pendientes.Size = new System.Drawing.Size(226, 13);
            this.label_Pendientes.TabIndex = 3;
            this.label_Pendientes.Text = "";
            // 
            // btn_EliminarMovimiento
            // 
            this.btn_EliminarMovimiento.Location = new System.Drawing.Point(118, 140);
            this.btn_EliminarMovimiento.Name = "btn_EliminarMovimiento";
            this.btn_EliminarMovimiento.Size = new System.Drawing.Size(120, 26);
            this.btn_EliminarMovimiento.TabIndex = 4;
            this.btn_EliminarMovimiento.Text = "Eliminar Movimiento";
            this.btn_EliminarMovimiento.Click += new System.EventHandler(this.BtnEliminarMovimientoClick);
            // 
            // gridControl_Ledger
            // 
            this.gridControl_Ledger.Location = new System.Drawing.Point(6, 192);
            this.gridControl_Ledger.MainView = this.gridView_Ledger;
            this.gridControl_Ledger.Name = "gridControl_Ledger";
            this.gridControl_Ledger.Size = new System.Drawing.Size(1102, 396);
            this.gridControl_Ledger.TabIndex = 3;
            this.gridControl_Ledger.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Ledger});
            // 
            // gridView_Ledger
            // 
            this.gridView_Ledger.GridControl = this.gridControl_Ledger;
            this.gridView_Ledger.Name = "gridView_Ledger";
            this.gridView_Ledger.OptionsBehavior.Editable = false;
            this.gridView_Ledger.OptionsView.ShowGroupPanel = false;
            // 
            // CtrlPacienteLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "CtrlPacienteLedger";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(1114, 594);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Cargo)).EndInit();
            this.groupControl_Cargo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lue_Concepto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_CargoTipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit_Importe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_IvaPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FechaCargo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ObservacionesCargo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Pago)).EndInit();
            this.groupControl_Pago.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lue_FormaDePago.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit_Monto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FechaPago.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ObservacionesPago.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Saldo)).EndInit();
            this.groupControl_Saldo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Ledger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Ledger)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl_Cargo;
        private DevExpress.XtraEditors.LabelControl label_Concepto;
        private DevExpress.XtraEditors.LookUpEdit lue_Concepto;
        private DevExpress.XtraEditors.LabelControl label_CargoTipo;
        private DevExpress.XtraEditors.LookUpEdit lue_CargoTipo;
        private DevExpress.XtraEditors.LabelControl label_Importe;
        private DevExpress.XtraEditors.CalcEdit calcEdit_Importe;
        private DevExpress.XtraEditors.LabelControl label_IvaPercent;
        private CV.Interface.DxControls.SpinEditExt spinEdit_IvaPercent;
        private DevExpress.XtraEditors.LabelControl label_FechaCargo;
        private DevExpress.XtraEditors.DateEdit dateEdit_FechaCargo;
        private DevExpress.XtraEditors.LabelControl label_ObservacionesCargo;
        private DevExpress.XtraEditors.TextEdit textEdit_ObservacionesCargo;
        private DevExpress.XtraEditors.SimpleButton btn_AgregarCargo;
        private DevExpress.XtraEditors.GroupControl groupControl_Pago;
        private DevExpress.XtraEditors.LabelControl label_FormaDePago;
        private DevExpress.XtraEditors.LookUpEdit lue_FormaDePago;
        private DevExpress.XtraEditors.LabelControl label_Monto;
        private DevExpress.XtraEditors.CalcEdit calcEdit_Monto;
        private DevExpress.XtraEditors.LabelControl label_FechaPago;
        private DevExpress.XtraEditors.DateEdit dateEdit_FechaPago;
        private DevExpress.XtraEditors.LabelControl label_ObservacionesPago;
        private DevExpress.XtraEditors.TextEdit textEdit_ObservacionesPago;
        private DevExpress.XtraEditors.SimpleButton btn_AgregarPago;
        private DevExpress.XtraEditors.GroupControl groupControl_Saldo;
        private DevExpress.XtraEditors.LabelControl label_TotalCargos;
        private DevExpress.XtraEditors.LabelControl label_TotalPagos;
        private DevExpress.XtraEditors.LabelControl label_Saldo;
        private DevExpress.XtraEditors.LabelControl label_Pendientes;
        private DevExpress.XtraEditors.SimpleButton btn_EliminarMovimiento;
        private DevExpress.XtraGrid.GridControl gridControl_Ledger;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Ledger;
    }
}
