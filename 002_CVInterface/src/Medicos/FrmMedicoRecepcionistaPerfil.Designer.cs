namespace CV.Interface.Medicos
{
    partial class FrmMedicoRecepcionistaPerfil
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMedicoRecepcionistaPerfil));
            this.ctrl_Recepcionista_Perfil_Medico1 = new CV.Interface.Controls.Recepcionista.CtrlRecepcionistaPerfilMedico();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Save = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_DeleteAsistente = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Close = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_AsistentePerfil = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Save = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Delete = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Close = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrl_Recepcionista_Perfil_Medico1
            // 
            this.ctrl_Recepcionista_Perfil_Medico1.AutoScroll = true;
            this.ctrl_Recepcionista_Perfil_Medico1.Location = new System.Drawing.Point(1, 0);
            this.ctrl_Recepcionista_Perfil_Medico1.Name = "ctrl_Recepcionista_Perfil_Medico1";
            this.ctrl_Recepcionista_Perfil_Medico1.Size = new System.Drawing.Size(922, 494);
            this.ctrl_Recepcionista_Perfil_Medico1.TabIndex = 0;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Save,
            this.barButtonItem_DeleteAsistente,
            this.barButtonItem_Close});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 4;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_AsistentePerfil});
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.Size = new System.Drawing.Size(935, 116);
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Save
            // 
            this.barButtonItem_Save.Caption = "Guardar";
            this.barButtonItem_Save.Id = 1;
            this.barButtonItem_Save.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Save.ImageOptions.Image")));
            this.barButtonItem_Save.Name = "barButtonItem_Save";
            this.barButtonItem_Save.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_Save.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Save_ItemClick);
            // 
            // barButtonItem_DeleteAsistente
            // 
            this.barButtonItem_DeleteAsistente.Caption = "Eliminar Asistente";
            this.barButtonItem_DeleteAsistente.Id = 2;
            this.barButtonItem_DeleteAsistente.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_DeleteAsistente.ImageOptions.Image")));
            this.barButtonItem_DeleteAsistente.Name = "barButtonItem_DeleteAsistente";
            this.barButtonItem_DeleteAsistente.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_DeleteAsistente.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DeleteAsistente_ItemClick);
            // 
            // barButtonItem_Close
            // 
            this.barButtonItem_Close.Caption = "Cerrar";
            this.barButtonItem_Close.Id = 3;
            this.barButtonItem_Close.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Close.ImageOptions.Image")));
            this.barButtonItem_Close.Name = "barButtonItem_Close";
            this.barButtonItem_Close.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_Close.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Close_ItemClick);
            // 
            // ribbonPage_AsistentePerfil
            // 
            this.ribbonPage_AsistentePerfil.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Save,
            this.ribbonPageGroup_Delete,
            this.ribbonPageGroup_Close});
            this.ribbonPage_AsistentePerfil.Name = "ribbonPage_AsistentePerfil";
            this.ribbonPage_AsistentePerfil.Text = "Perfil Asistente";
            // 
            // ribbonPageGroup_Save
            // 
            this.ribbonPageGroup_Save.AllowTextClipping = false;
            this.ribbonPageGroup_Save.ItemLinks.Add(this.barButtonItem_Save);
            this.ribbonPageGroup_Save.Name = "ribbonPageGroup_Save";
            this.ribbonPageGroup_Save.Text = "Guardar";
            // 
            // ribbonPageGroup_Delete
            // 
            this.ribbonPageGroup_Delete.AllowTextClipping = false;
            this.ribbonPageGroup_Delete.ItemLinks.Add(this.barButtonItem_DeleteAsistente);
            this.ribbonPageGroup_Delete.Name = "ribbonPageGroup_Delete";
            this.ribbonPageGroup_Delete.Text = "Eliminar";
            // 
            // ribbonPageGroup_Close
            // 
            this.ribbonPageGroup_Close.AllowTextClipping = false;
            this.ribbonPageGroup_Close.ItemLinks.Add(this.barButtonItem_Close);
            this.ribbonPageGroup_Close.Name = "ribbonPageGroup_Close";
            this.ribbonPageGroup_Close.Text = "Cerrar";
            // 
            // FrmMedicoRecepcionistaPerfil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(935, 506);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.ctrl_Recepcionista_Perfil_Medico1);
            this.Name = "FrmMedicoRecepcionistaPerfil";
            this.Text = "Perfil";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMedicoRecepcionistaPerfilFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CV.Interface.Controls.Recepcionista.CtrlRecepcionistaPerfilMedico ctrl_Recepcionista_Perfil_Medico1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_AsistentePerfil;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Save;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Save;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_DeleteAsistente;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Close;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Delete;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Close;
    }
}
