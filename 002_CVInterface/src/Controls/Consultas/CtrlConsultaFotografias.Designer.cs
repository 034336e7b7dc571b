namespace CV.Interface.Controls.Consultas
{
    partial class CtrlConsultaFotografias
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
            this.groupControl_Fotografias = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Nombre = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Nombre = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Notas = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Notas = new DevExpress.XtraEditors.TextEdit();
            this.btn_Agregar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Eliminar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Fotografias = new DevExpress.XtraGrid.GridControl();
            this.gridView_Fotografias = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pictureEdit_Fotografia = new DevExpress.XtraEditors.PictureEdit();
            this.groupControl_Fotografias.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl_Fotografias
            // 
            this.groupControl_Fotografias.Controls.Add(this.gridControl_Fotografias);
            this.groupControl_Fotografias.Controls.Add(this.btn_Eliminar);
            this.groupControl_Fotografias.Controls.Add(this.btn_Agregar);
            this.groupControl_Fotografias.Controls.Add(this.textEdit_Notas);
            this.groupControl_Fotografias.Controls.Add(this.labelControl_Notas);
            this.groupControl_Fotografias.Controls.Add(this.textEdit_Nombre);
            this.groupControl_Fotografias.Controls.Add(this.labelControl_Nombre);
            this.groupControl_Fotografias.Location = new System.Drawing.Point(8, 8);
            this.groupControl_Fotografias.Name = "groupControl_Fotografias";
            this.groupControl_Fotografias.Size = new System.Drawing.Size(420, 400);
            this.groupControl_Fotografias.TabIndex = 0;
            this.groupControl_Fotografias.Text = "Imágenes de la Consulta";
            // 
            // labelControl_Nombre
            // 
            this.labelControl_Nombre.Location = new System.Drawing.Point(10, 29);
            this.labelControl_Nombre.Name = "labelControl_Nombre";
            this.labelControl_Nombre.Size = new System.Drawing.Size(45, 13);
            this.labelControl_Nombre.Text = "Nombre";
            // 
            // textEdit_Nombre
            // 
            this.textEdit_Nombre.Location = new System.Drawing.Point(60, 26);
            this.textEdit_Nombre.Name = "textEdit_Nombre";
            this.textEdit_Nombre.Properties.MaxLength = 100;
            this.textEdit_Nombre.Size = new System.Drawing.Size(220, 20);
            this.textEdit_Nombre.TabIndex = 0;
            // 
            // labelControl_Notas
            // 
            this.labelControl_Notas.Location = new System.Drawing.Point(10, 53);
            this.labelControl_Notas.Name = "labelControl_Notas";
            this.labelControl_Notas.Size = new System.Drawing.Size(45, 13);
            this.labelControl_Notas.Text = "Notas";
            // 
            // textEdit_Notas
            // 
            this.textEdit_Notas.Location = new System.Drawing.Point(60, 50);
            this.textEdit_Notas.Name = "textEdit_Notas";
            this.textEdit_Notas.Properties.MaxLength = 200;
            this.textEdit_Notas.Size = new System.Drawing.Size(220, 20);
            this.textEdit_Notas.TabIndex = 1;
            // 
            // btn_Agregar
            // 
            this.btn_Agregar.Location = new System.Drawing.Point(290, 24);
            this.btn_Agregar.Name = "btn_Agregar";
            this.btn_Agregar.Size = new System.Drawing.Size(120, 30);
            this.btn_Agregar.TabIndex = 2;
            this.btn_Agregar.Text = "Agregar...";
            this.btn_Agregar.Click += new System.EventHandler(this.BtnAgregarClick);
            // 
            // btn_Eliminar
            // 
            this.btn_Eliminar.Location = new System.Drawing.Point(290, 58);
            this.btn_Eliminar.Name = "btn_Eliminar";
            this.btn_Eliminar.Size = new System.Drawing.Size(120, 30);
            this.btn_Eliminar.TabIndex = 3;
            this.btn_Eliminar.Text = "Eliminar";
            this.btn_Eliminar.Click += new System.EventHandler(this.BtnEliminarClick);
            // 
            // gridControl_Fotografias
            // 
            this.gridControl_Fotografias.Location = new System.Drawing.Point(10, 94);
            this.gridControl_Fotografias.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Fotografias});
            this.gridControl_Fotografias.Name = "gridControl_Fotografias";
            this.gridControl_Fotografias.MainView = this.gridView_Fotografias;
            this.gridControl_Fotografias.Size = new System.Drawing.Size(400, 296);
            this.gridControl_Fotografias.TabIndex = 4;
            // 
            // gridView_Fotografias
            // 
            this.gridView_Fotografias.Name = "gridView_Fotografias";
            this.gridView_Fotografias.GridControl = this.gridControl_Fotografias;
            this.gridView_Fotografias.OptionsBehavior.Editable = false;
            this.gridView_Fotografias.OptionsView.ShowGroupPanel = false;
            this.gridView_Fotografias.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewFotografiasFocusedRowChanged);
            // 
            // pictureEdit_Fotografia
            // 
            this.pictureEdit_Fotografia.Location = new System.Drawing.Point(436, 8);
            this.pictureEdit_Fotografia.Name = "pictureEdit_Fotografia";
            this.pictureEdit_Fotografia.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit_Fotografia.Size = new System.Drawing.Size(400, 400);
            this.pictureEdit_Fotografia.TabIndex = 1;
            // 
            // CtrlConsultaFotografias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureEdit_Fotografia);
            this.Controls.Add(this.groupControl_Fotografias);
            this.Name = "CtrlConsultaFotografias";
            this.Size = new System.Drawing.Size(844, 416);
            this.groupControl_Fotografias.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl_Fotografias;
        private DevExpress.XtraEditors.LabelControl labelControl_Nombre;
        private DevExpress.XtraEditors.TextEdit textEdit_Nombre;
        private DevExpress.XtraEditors.LabelControl labelControl_Notas;
        private DevExpress.XtraEditors.TextEdit textEdit_Notas;
        private DevExpress.XtraEditors.SimpleButton btn_Agregar;
        private DevExpress.XtraEditors.SimpleButton btn_Eliminar;
        private DevExpress.XtraGrid.GridControl gridControl_Fotografias;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Fotografias;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_Fotografia;
    }
}
