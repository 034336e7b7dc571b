namespace CV.Interface
{
    partial class FrmDeletePaciente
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.memoEdit_Instrucciones = new DevExpress.XtraEditors.MemoEdit();
            this.checkEdit_Confirmar = new DevExpress.XtraEditors.CheckEdit();
            this.btn_Eliminar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Instrucciones.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Confirmar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.memoEdit_Instrucciones);
            this.panelControl1.Controls.Add(this.checkEdit_Confirmar);
            this.panelControl1.Controls.Add(this.btn_Eliminar);
            this.panelControl1.Controls.Add(this.btn_Cancelar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(384, 190);
            this.panelControl1.TabIndex = 0;
            // 
            // memoEdit_Instrucciones
            // 
            this.memoEdit_Instrucciones.Location = new System.Drawing.Point(9, 9);
            this.memoEdit_Instrucciones.Name = "memoEdit_Instrucciones";
            this.memoEdit_Instrucciones.Properties.Appearance.BackColor = System.Drawing.Color.OldLace;
            this.memoEdit_Instrucciones.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.memoEdit_Instrucciones.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit_Instrucciones.Properties.Appearance.Options.UseForeColor = true;
            this.memoEdit_Instrucciones.Properties.ReadOnly = true;
            this.memoEdit_Instrucciones.Size = new System.Drawing.Size(366, 100);
            this.memoEdit_Instrucciones.TabIndex = 0;
            // 
            // checkEdit_Confirmar
            // 
            this.checkEdit_Confirmar.Location = new System.Drawing.Point(9, 117);
            this.checkEdit_Confirmar.Name = "checkEdit_Confirmar";
            this.checkEdit_Confirmar.Properties.Caption = "Confirmo que deseo eliminar este expediente.";
            this.checkEdit_Confirmar.Size = new System.Drawing.Size(366, 19);
            this.checkEdit_Confirmar.TabIndex = 1;
            this.checkEdit_Confirmar.CheckedChanged += new System.EventHandler(this.CheckEditConfirmarCheckedChanged);
            // 
            // btn_Eliminar
            // 
            this.btn_Eliminar.Location = new System.Drawing.Point(169, 147);
            this.btn_Eliminar.Name = "btn_Eliminar";
            this.btn_Eliminar.Size = new System.Drawing.Size(100, 30);
            this.btn_Eliminar.TabIndex = 2;
            this.btn_Eliminar.Text = "Eliminar";
            this.btn_Eliminar.Click += new System.EventHandler(this.BtnEliminarClick);
            // 
            // btn_Cancelar
            // 
            this.btn_Cancelar.Location = new System.Drawing.Point(275, 147);
            this.btn_Cancelar.Name = "btn_Cancelar";
            this.btn_Cancelar.Size = new System.Drawing.Size(100, 30);
            this.btn_Cancelar.TabIndex = 3;
            this.btn_Cancelar.Text = "Cancelar";
            this.btn_Cancelar.Click += new System.EventHandler(this.BtnCancelarClick);
            // 
            // FrmDeletePaciente
            // 
            this.AcceptButton = this.btn_Eliminar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancelar;
            this.ClientSize = new System.Drawing.Size(384, 190);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDeletePaciente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Eliminar Expediente";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Instrucciones.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Confirmar.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Instrucciones;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Confirmar;
        private DevExpress.XtraEditors.SimpleButton btn_Eliminar;
        private DevExpress.XtraEditors.SimpleButton btn_Cancelar;
    }
}
