namespace CV.Interface
{
    partial class FrmEditarListado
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
            this.labelControl_Listado = new DevExpress.XtraEditors.LabelControl();
            this.lkp_Listado = new DevExpress.XtraEditors.LookUpEdit();
            this.lst_Elementos = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl_Total = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Descripcion = new DevExpress.XtraEditors.LabelControl();
            this.txt_Descripcion = new DevExpress.XtraEditors.TextEdit();
            this.btn_Agregar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Guardar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Eliminar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cerrar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl_Listado
            // 
            this.labelControl_Listado.Location = new System.Drawing.Point(12, 15);
            this.labelControl_Listado.Name = "labelControl_Listado";
            this.labelControl_Listado.TabIndex = 0;
            this.labelControl_Listado.Text = "Listado:";
            // 
            // lkp_Listado
            // 
            this.lkp_Listado.Location = new System.Drawing.Point(90, 12);
            this.lkp_Listado.Name = "lkp_Listado";
            this.lkp_Listado.Size = new System.Drawing.Size(282, 20);
            this.lkp_Listado.TabIndex = 1;
            this.lkp_Listado.EditValueChanged += new System.EventHandler(this.LkpListadoEditValueChanged);
            // 
            // lst_Elementos
            // 
            this.lst_Elementos.Location = new System.Drawing.Point(12, 42);
            this.lst_Elementos.Name = "lst_Elementos";
            this.lst_Elementos.Size = new System.Drawing.Size(360, 264);
            this.lst_Elementos.TabIndex = 2;
            this.lst_Elementos.SelectedIndexChanged += new System.EventHandler(this.LstElementosSelectedIndexChanged);
            // 
            // labelControl_Total
            // 
            this.labelControl_Total.Location = new System.Drawing.Point(12, 312);
            this.labelControl_Total.Name = "labelControl_Total";
            this.labelControl_Total.TabIndex = 3;
            // 
            // labelControl_Descripcion
            // 
            this.labelControl_Descripcion.Location = new System.Drawing.Point(12, 337);
            this.labelControl_Descripcion.Name = "labelControl_Descripcion";
            this.labelControl_Descripcion.TabIndex = 4;
            this.labelControl_Descripcion.Text = "Descripción:";
            // 
            // txt_Descripcion
            // 
            this.txt_Descripcion.Location = new System.Drawing.Point(90, 334);
            this.txt_Descripcion.Name = "txt_Descripcion";
            this.txt_Descripcion.Size = new System.Drawing.Size(282, 20);
            this.txt_Descripcion.TabIndex = 5;
            // 
            // btn_Agregar
            // 
            this.btn_Agregar.Location = new System.Drawing.Point(12, 366);
            this.btn_Agregar.Name = "btn_Agregar";
            this.btn_Agregar.Size = new System.Drawing.Size(84, 26);
            this.btn_Agregar.TabIndex = 6;
            this.btn_Agregar.Text = "Agregar";
            this.btn_Agregar.Click += new System.EventHandler(this.BtnAgregarClick);
            // 
            // btn_Guardar
            // 
            this.btn_Guardar.Enabled = false;
            this.btn_Guardar.Location = new System.Drawing.Point(104, 366);
            this.btn_Guardar.Name = "btn_Guardar";
            this.btn_Guardar.Size = new System.Drawing.Size(84, 26);
            this.btn_Guardar.TabIndex = 7;
            this.btn_Guardar.Text = "Guardar";
            this.btn_Guardar.Click += new System.EventHandler(this.BtnGuardarClick);
            // 
            // btn_Eliminar
            // 
            this.btn_Eliminar.Enabled = false;
            this.btn_Eliminar.Location = new System.Drawing.Point(196, 366);
            this.btn_Eliminar.Name = "btn_Eliminar";
            this.btn_Eliminar.Size = new System.Drawing.Size(84, 26);
            this.btn_Eliminar.TabIndex = 8;
            this.btn_Eliminar.Text = "Eliminar";
            this.btn_Eliminar.Click += new System.EventHandler(this.BtnEliminarClick);
            // 
            // btn_Cerrar
            // 
            this.btn_Cerrar.Location = new System.Drawing.Point(288, 366);
            this.btn_Cerrar.Name = "btn_Cerrar";
            this.btn_Cerrar.Size = new System.Drawing.Size(84, 26);
            this.btn_Cerrar.TabIndex = 9;
            this.btn_Cerrar.Text = "Cerrar";
            this.btn_Cerrar.Click += new System.EventHandler(this.BtnCerrarClick);
            // 
            // FrmEditarListado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cerrar;
            this.ClientSize = new System.Drawing.Size(384, 404);
            this.Controls.Add(this.labelControl_Listado);
            this.Controls.Add(this.lkp_Listado);
            this.Controls.Add(this.lst_Elementos);
            this.Controls.Add(this.labelControl_Total);
            this.Controls.Add(this.labelControl_Descripcion);
            this.Controls.Add(this.txt_Descripcion);
            this.Controls.Add(this.btn_Agregar);
            this.Controls.Add(this.btn_Guardar);
            this.Controls.Add(this.btn_Eliminar);
            this.Controls.Add(this.btn_Cerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditarListado";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Administrar Listados";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditarListadoFormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Listado;
        private DevExpress.XtraEditors.LookUpEdit lkp_Listado;
        private DevExpress.XtraEditors.ListBoxControl lst_Elementos;
        private DevExpress.XtraEditors.LabelControl labelControl_Total;
        private DevExpress.XtraEditors.LabelControl labelControl_Descripcion;
        private DevExpress.XtraEditors.TextEdit txt_Descripcion;
        private DevExpress.XtraEditors.SimpleButton btn_Agregar;
        private DevExpress.XtraEditors.SimpleButton btn_Guardar;
        private DevExpress.XtraEditors.SimpleButton btn_Eliminar;
        private DevExpress.XtraEditors.SimpleButton btn_Cerrar;
    }
}
