namespace CV.Interface.Receta
{
    partial class FrmRecetaEditor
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
            this.panelControl_Botones = new DevExpress.XtraEditors.PanelControl();
            this.btn_Guardar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Abrir = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cerrar = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_Html = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl_Botones.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Botones
            // 
            this.panelControl_Botones.Controls.Add(this.btn_Cerrar);
            this.panelControl_Botones.Controls.Add(this.btn_Abrir);
            this.panelControl_Botones.Controls.Add(this.btn_Guardar);
            this.panelControl_Botones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botones.Name = "panelControl_Botones";
            this.panelControl_Botones.Size = new System.Drawing.Size(784, 44);
            this.panelControl_Botones.TabIndex = 1;
            // 
            // btn_Guardar
            // 
            this.btn_Guardar.Location = new System.Drawing.Point(398, 7);
            this.btn_Guardar.Name = "btn_Guardar";
            this.btn_Guardar.Size = new System.Drawing.Size(120, 30);
            this.btn_Guardar.TabIndex = 0;
            this.btn_Guardar.Text = "Guardar como...";
            this.btn_Guardar.Click += new System.EventHandler(this.BtnGuardarClick);
            // 
            // btn_Abrir
            // 
            this.btn_Abrir.Location = new System.Drawing.Point(524, 7);
            this.btn_Abrir.Name = "btn_Abrir";
            this.btn_Abrir.Size = new System.Drawing.Size(120, 30);
            this.btn_Abrir.TabIndex = 1;
            this.btn_Abrir.Text = "Ver e Imprimir";
            this.btn_Abrir.Click += new System.EventHandler(this.BtnAbrirClick);
            // 
            // btn_Cerrar
            // 
            this.btn_Cerrar.Location = new System.Drawing.Point(650, 7);
            this.btn_Cerrar.Name = "btn_Cerrar";
            this.btn_Cerrar.Size = new System.Drawing.Size(120, 30);
            this.btn_Cerrar.TabIndex = 2;
            this.btn_Cerrar.Text = "Cerrar";
            this.btn_Cerrar.Click += new System.EventHandler(this.BtnCerrarClick);
            // 
            // memoEdit_Html
            // 
            this.memoEdit_Html.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Html.Name = "memoEdit_Html";
            this.memoEdit_Html.TabIndex = 0;
            // 
            // FrmRecetaEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Receta Médica";
            this.Controls.Add(this.memoEdit_Html);
            this.Controls.Add(this.panelControl_Botones);
            this.Name = "FrmRecetaEditor";
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.panelControl_Botones.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Botones;
        private DevExpress.XtraEditors.SimpleButton btn_Guardar;
        private DevExpress.XtraEditors.SimpleButton btn_Abrir;
        private DevExpress.XtraEditors.SimpleButton btn_Cerrar;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Html;
    }
}
