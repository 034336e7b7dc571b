namespace CV.Interface.Controls.Pacientes
{
    partial class CtrlAlergias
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
            this.label_Alergias = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Alergias = new DevExpress.XtraEditors.MemoEdit();
            this.label_Ayuda = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Alergias.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.AutoScroll = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.label_Alergias);
            this.panelControl1.Controls.Add(this.memoEdit_Alergias);
            this.panelControl1.Controls.Add(this.label_Ayuda);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1110, 590);
            this.panelControl1.TabIndex = 0;
            // 
            // label_Alergias
            // 
            this.label_Alergias.Location = new System.Drawing.Point(10, 8);
            this.label_Alergias.Name = "label_Alergias";
            this.label_Alergias.Size = new System.Drawing.Size(700, 13);
            this.label_Alergias.TabIndex = 0;
            this.label_Alergias.Text = "Alergias del paciente (medicamentos, alimentos, sustancias):";
            // 
            // memoEdit_Alergias
            // 
            this.memoEdit_Alergias.Location = new System.Drawing.Point(10, 24);
            this.memoEdit_Alergias.Name = "memoEdit_Alergias";
            this.memoEdit_Alergias.Size = new System.Drawing.Size(700, 250);
            this.memoEdit_Alergias.TabIndex = 1;
            this.memoEdit_Alergias.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Ayuda
            // 
            this.label_Ayuda.Location = new System.Drawing.Point(10, 284);
            this.label_Ayuda.Name = "label_Ayuda";
            this.label_Ayuda.Size = new System.Drawing.Size(700, 13);
            this.label_Ayuda.TabIndex = 2;
            this.label_Ayuda.Text = "Escriba \"Negadas\" cuando el paciente no tenga alergias conocidas.";
            // 
            // CtrlAlergias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "CtrlAlergias";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(1114, 594);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Alergias.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl label_Alergias;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Alergias;
        private DevExpress.XtraEditors.LabelControl label_Ayuda;
    }
}
