namespace CV.Interface.Controls.Pacientes
{
    partial class CtrlDocumentos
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
            this.openFileDialog_Documento = new System.Windows.Forms.OpenFileDialog();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.label_Nombre = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Nombre = new DevExpress.XtraEditors.TextEdit();
            this.label_Notas = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Notas = new DevExpress.XtraEditors.TextEdit();
            this.btn_Agregar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Abrir = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Eliminar = new DevExpress.XtraEditors.SimpleButton();
            this.label_Tipo = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Tipo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControl_Documentos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Documentos = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nombre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Notas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Documentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Documentos)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.AutoScroll = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.label_Nombre);
            this.panelControl1.Controls.Add(this.textEdit_Nombre);
            this.panelControl1.Controls.Add(this.label_Notas);
            this.panelControl1.Controls.Add(this.textEdit_Notas);
            this.panelControl1.Controls.Add(this.btn_Agregar);
            this.panelControl1.Controls.Add(this.btn_Abrir);
            this.panelControl1.Controls.Add(this.btn_Eliminar);
            this.panelControl1.Controls.Add(this.label_Tipo);
            this.panelControl1.Controls.Add(this.comboBoxEdit_Tipo);
            this.panelControl1.Controls.Add(this.gridControl_Documentos);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1110, 590);
            this.panelControl1.TabIndex = 0;
            // 
            // label_Nombre
            // 
            this.label_Nombre.Location = new System.Drawing.Point(4, 13);
            this.label_Nombre.Name = "label_Nombre";
            this.label_Nombre.Size = new System.Drawing.Size(150, 13);
            this.label_Nombre.TabIndex = 0;
            this.label_Nombre.Text = "Nombre del documento";
            // 
            // textEdit_Nombre
            // 
            this.textEdit_Nombre.Location = new System.Drawing.Point(160, 10);
            this.textEdit_Nombre.Name = "textEdit_Nombre";
            this.textEdit_Nombre.Properties.MaxLength = 100;
            this.textEdit_Nombre.Size = new System.Drawing.Size(300, 20);
            this.textEdit_Nombre.TabIndex = 1;
            // 
            // label_Notas
            // 
            this.label_Notas.Location = new System.Drawing.Point(4, 37);
            this.label_Notas.Name = "label_Notas";
            this.label_Notas.Size = new System.Drawing.Size(150, 13);
            this.label_Notas.TabIndex = 2;
            this.label_Notas.Text = "Notas";
            // 
            // textEdit_Notas
            // 
            this.textEdit_Notas.Location = new System.Drawing.Point(160, 34);
            this.textEdit_Notas.Name = "textEdit_Notas";
            this.textEdit_Notas.Properties.MaxLength = 500;
            this.textEdit_Notas.Size = new System.Drawing.Size(300, 20);
            this.textEdit_Notas.TabIndex = 3;
            // 
            // btn_Agregar
            // 
            this.btn_Agregar.Location = new System.Drawing.Point(470, 8);
            this.btn_Agregar.Name = "btn_Agregar";
            this.btn_Agregar.Size = new System.Drawing.Size(130, 26);
            this.btn_Agregar.TabIndex = 4;
            this.btn_Agregar.Text = "Agregar archivo...";
            this.btn_Agregar.Click += new System.EventHandler(this.BtnAgregarClick);
            // 
            // btn_Abrir
            // 
            this.btn_Abrir.Location = new System.Drawing.Point(470, 40);
            this.btn_Abrir.Name = "btn_Abrir";
            this.btn_Abrir.Size = new System.Drawing.Size(130, 26);
            this.btn_Abrir.TabIndex = 5;
            this.btn_Abrir.Text = "Abrir";
            this.btn_Abrir.Click += new System.EventHandler(this.BtnAbrirClick);
            // 
            // btn_Eliminar
            // 
            this.btn_Eliminar.Location = new System.Drawing.Point(606, 40);
            this.btn_Eliminar.Name = "btn_Eliminar";
            this.btn_Eliminar.Size = new System.Drawing.Size(100, 26);
            this.btn_Eliminar.TabIndex = 6;
            this.btn_Eliminar.Text = "Eliminar";
            this.btn_Eliminar.Click += new System.EventHandler(this.BtnEliminarClick);
            // 
            // label_Tipo
            // 
            this.label_Tipo.Location = new System.Drawing.Point(4, 69);
            this.label_Tipo.Name = "label_Tipo";
            this.label_Tipo.Size = new System.Drawing.Size(150, 13);
            this.label_Tipo.TabIndex = 7;
            this.label_Tipo.Text = "Mostrar";
            // 
            // comboBoxEdit_Tipo
            // 
            this.comboBoxEdit_Tipo.Location = new System.Drawing.Point(160, 66);
            this.comboBoxEdit_Tipo.Name = "comboBoxEdit_Tipo";
            this.comboBoxEdit_Tipo.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEdit_Tipo.TabIndex = 8;
            this.comboBoxEdit_Tipo.SelectedIndexChanged += new System.EventHandler(this.ComboBoxEditTipoSelectedIndexChanged);
            // 
            // gridControl_Documentos
            // 
            this.gridControl_Documentos.Location = new System.Drawing.Point(10, 96);
            this.gridControl_Documentos.MainView = this.gridView_Documentos;
            this.gridControl_Documentos.Name = "gridControl_Documentos";
            this.gridControl_Documentos.Size = new System.Drawing.Size(1090, 480);
            this.gridControl_Documentos.TabIndex = 9;
            this.gridControl_Documentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Documentos});
            this.gridControl_Documentos.DoubleClick += new System.EventHandler(this.GridControlDocumentosDoubleClick);
            // 
            // gridView_Documentos
            // 
            this.gridView_Documentos.GridControl = this.gridControl_Documentos;
            this.gridView_Documentos.Name = "gridView_Documentos";
            this.gridView_Documentos.OptionsBehavior.Editable = false;
            this.gridView_Documentos.OptionsView.ShowGroupPanel = false;
            // 
            // CtrlDocumentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "CtrlDocumentos";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(1114, 594);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nombre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Notas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Documentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Documentos)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Documento;
        private DevExpress.XtraEditors.LabelControl label_Nombre;
        private DevExpress.XtraEditors.TextEdit textEdit_Nombre;
        private DevExpress.XtraEditors.LabelControl label_Notas;
        private DevExpress.XtraEditors.TextEdit textEdit_Notas;
        private DevExpress.XtraEditors.SimpleButton btn_Agregar;
        private DevExpress.XtraEditors.SimpleButton btn_Abrir;
        private DevExpress.XtraEditors.SimpleButton btn_Eliminar;
        private DevExpress.XtraEditors.LabelControl label_Tipo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo;
        private DevExpress.XtraGrid.GridControl gridControl_Documentos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Documentos;
    }
}
