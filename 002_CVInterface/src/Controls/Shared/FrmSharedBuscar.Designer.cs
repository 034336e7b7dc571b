namespace CV.Interface.Controls.Shared
{
    partial class FrmSharedBuscar
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.lbl_Buscar = new DevExpress.XtraEditors.LabelControl();
            this.txt_Buscar = new DevExpress.XtraEditors.TextEdit();
            this.btn_Aceptar = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEdit_Buscar = new DevExpress.XtraEditors.PictureEdit();
            this.gridControl_Buscar = new DevExpress.XtraGrid.GridControl();
            this.gridView_Buscar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lbl_NoOfTotalRecords = new DevExpress.XtraEditors.LabelControl();
            this.lbl_NoOfVisibleRec = new DevExpress.XtraEditors.LabelControl();
            this.lbl_NoOfVisibleRecords = new DevExpress.XtraEditors.LabelControl();
            this.lbl_NoOfTotalRec = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Buscar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Buscar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Buscar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Buscar)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Buscar
            // 
            this.lbl_Buscar.Location = new System.Drawing.Point(12, 15);
            this.lbl_Buscar.Name = "lbl_Buscar";
            this.lbl_Buscar.Size = new System.Drawing.Size(39, 13);
            this.lbl_Buscar.TabIndex = 0;
            this.lbl_Buscar.Text = "Buscar:";
            // 
            // txt_Buscar
            // 
            this.txt_Buscar.Location = new System.Drawing.Point(57, 12);
            this.txt_Buscar.Name = "txt_Buscar";
            this.txt_Buscar.Size = new System.Drawing.Size(370, 20);
            this.txt_Buscar.TabIndex = 1;
            this.txt_Buscar.EditValueChanged += new System.EventHandler(this.TxtBuscarEditValueChanged);
            // 
            // btn_Aceptar
            // 
            this.btn_Aceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Aceptar.Location = new System.Drawing.Point(440, 8);
            this.btn_Aceptar.Name = "btn_Aceptar";
            this.btn_Aceptar.Size = new System.Drawing.Size(132, 30);
            this.btn_Aceptar.TabIndex = 2;
            this.btn_Aceptar.Text = "Aceptar";
            // 
            // pictureEdit_Buscar
            // 
            this.pictureEdit_Buscar.Location = new System.Drawing.Point(462, 44);
            this.pictureEdit_Buscar.Name = "pictureEdit_Buscar";
            this.pictureEdit_Buscar.Properties.ShowMenu = false;
            this.pictureEdit_Buscar.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit_Buscar.Size = new System.Drawing.Size(110, 110);
            this.pictureEdit_Buscar.TabIndex = 3;
            // 
            // gridControl_Buscar
            // 
            this.gridControl_Buscar.Location = new System.Drawing.Point(12, 64);
            this.gridControl_Buscar.MainView = this.gridView_Buscar;
            this.gridControl_Buscar.Name = "gridControl_Buscar";
            this.gridControl_Buscar.Size = new System.Drawing.Size(560, 340);
            this.gridControl_Buscar.TabIndex = 4;
            this.gridControl_Buscar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Buscar});
            this.gridControl_Buscar.DoubleClick += new System.EventHandler(this.GridControlBuscarDoubleClick);
            // 
            // gridView_Buscar
            // 
            this.gridView_Buscar.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridView_Buscar.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView_Buscar.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView_Buscar.GridControl = this.gridControl_Buscar;
            this.gridView_Buscar.Name = "gridView_Buscar";
            this.gridView_Buscar.OptionsBehavior.Editable = false;
            this.gridView_Buscar.OptionsCustomization.AllowGroup = false;
            this.gridView_Buscar.OptionsView.EnableAppearanceOddRow = true;
            this.gridView_Buscar.OptionsView.ShowGroupPanel = false;
            this.gridView_Buscar.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewBuscarFocusedRowChanged);
            // 
            // lbl_NoOfTotalRecords
            // 
            this.lbl_NoOfTotalRecords.Location = new System.Drawing.Point(57, 40);
            this.lbl_NoOfTotalRecords.Name = "lbl_NoOfTotalRecords";
            this.lbl_NoOfTotalRecords.Size = new System.Drawing.Size(117, 13);
            this.lbl_NoOfTotalRecords.TabIndex = 5;
            this.lbl_NoOfTotalRecords.Text = "Registros encontrados:";
            // 
            // lbl_NoOfVisibleRec
            // 
            this.lbl_NoOfVisibleRec.Location = new System.Drawing.Point(180, 40);
            this.lbl_NoOfVisibleRec.Name = "lbl_NoOfVisibleRec";
            this.lbl_NoOfVisibleRec.Size = new System.Drawing.Size(6, 13);
            this.lbl_NoOfVisibleRec.TabIndex = 6;
            this.lbl_NoOfVisibleRec.Text = "0";
            // 
            // lbl_NoOfVisibleRecords
            // 
            this.lbl_NoOfVisibleRecords.Location = new System.Drawing.Point(400, 410);
            this.lbl_NoOfVisibleRecords.Name = "lbl_NoOfVisibleRecords";
            this.lbl_NoOfVisibleRecords.Size = new System.Drawing.Size(122, 13);
            this.lbl_NoOfVisibleRecords.TabIndex = 7;
            this.lbl_NoOfVisibleRecords.Text = "Registros en el sistema:";
            // 
            // lbl_NoOfTotalRec
            // 
            this.lbl_NoOfTotalRec.Location = new System.Drawing.Point(530, 410);
            this.lbl_NoOfTotalRec.Name = "lbl_NoOfTotalRec";
            this.lbl_NoOfTotalRec.Size = new System.Drawing.Size(6, 13);
            this.lbl_NoOfTotalRec.TabIndex = 8;
            this.lbl_NoOfTotalRec.Text = "0";
            // 
            // FrmSharedBuscar
            // 
            this.AcceptButton = this.btn_Aceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 437);
            this.Controls.Add(this.lbl_Buscar);
            this.Controls.Add(this.txt_Buscar);
            this.Controls.Add(this.btn_Aceptar);
            this.Controls.Add(this.gridControl_Buscar);
            this.Controls.Add(this.pictureEdit_Buscar);
            this.Controls.Add(this.lbl_NoOfTotalRecords);
            this.Controls.Add(this.lbl_NoOfVisibleRec);
            this.Controls.Add(this.lbl_NoOfVisibleRecords);
            this.Controls.Add(this.lbl_NoOfTotalRec);
            this.Name = "FrmSharedBuscar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Buscar";
            ((System.ComponentModel.ISupportInitialize)(this.txt_Buscar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Buscar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Buscar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Buscar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected DevExpress.XtraEditors.LabelControl lbl_Buscar;
        protected DevExpress.XtraEditors.TextEdit txt_Buscar;
        protected DevExpress.XtraEditors.SimpleButton btn_Aceptar;
        protected DevExpress.XtraEditors.PictureEdit pictureEdit_Buscar;
        protected DevExpress.XtraGrid.GridControl gridControl_Buscar;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView_Buscar;
        protected DevExpress.XtraEditors.LabelControl lbl_NoOfTotalRecords;
        protected DevExpress.XtraEditors.LabelControl lbl_NoOfVisibleRec;
        protected DevExpress.XtraEditors.LabelControl lbl_NoOfVisibleRecords;
        protected DevExpress.XtraEditors.LabelControl lbl_NoOfTotalRec;
    }
}
