using CV.Interface.Controls.Consultorio;

namespace CV.Interface.Consultorios
{
    partial class FrmConsultorio
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConsultorio));
            this.ctrlConsultorio = new CtrlConsultorio();
            this.ribbonControl_Consultorio = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Save = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Close = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Consultorio = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Consultorio)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlConsultorio
            // 
            this.ctrlConsultorio.AutoScroll = true;
            this.ctrlConsultorio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlConsultorio.Location = new System.Drawing.Point(0, 0);
            this.ctrlConsultorio.Name = "ctrlConsultorio";
            this.ctrlConsultorio.Size = new System.Drawing.Size(900, 469);
            this.ctrlConsultorio.TabIndex = 0;
            // 
            // ribbonControl_Consultorio
            // 
            this.ribbonControl_Consultorio.AllowKeyTips = false;
            this.ribbonControl_Consultorio.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Consultorio.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Consultorio.ExpandCollapseItem,
            this.barButtonItem_Save,
            this.barButtonItem_Close});
            this.ribbonControl_Consultorio.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Consultorio.MaxItemId = 3;
            this.ribbonControl_Consultorio.Name = "ribbonControl_Consultorio";
            this.ribbonControl_Consultorio.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Consultorio});
            this.ribbonControl_Consultorio.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Consultorio.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Consultorio.Size = new System.Drawing.Size(900, 116);
            this.ribbonControl_Consultorio.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Consultorio.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Save
            // 
            this.barButtonItem_Save.Caption = "Guardar";
            this.barButtonItem_Save.Id = 1;
            this.barButtonItem_Save.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Save.ImageOptions.Image")));
            this.barButtonItem_Save.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Save.ImageOptions.LargeImage")));
            this.barButtonItem_Save.Name = "barButtonItem_Save";
            this.barButtonItem_Save.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_Save.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemSaveItemClick);
            // 
            // barButtonItem_Close
            // 
            this.barButtonItem_Close.Caption = "Cerrar";
            this.barButtonItem_Close.Id = 2;
            this.barButtonItem_Close.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Close.ImageOptions.Image")));
            this.barButtonItem_Close.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Close.ImageOptions.LargeImage")));
            this.barButtonItem_Close.Name = "barButtonItem_Close";
            this.barButtonItem_Close.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemCloseItemClick);
            // 
            // ribbonPage_Consultorio
            // 
            this.ribbonPage_Consultorio.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage_Consultorio.Name = "ribbonPage_Consultorio";
            this.ribbonPage_Consultorio.Text = "Consultorio Médico";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Save);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Modificar";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Close);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Cerrar";
            // 
            // FrmConsultorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(900, 469);
            this.Controls.Add(this.ribbonControl_Consultorio);
            this.Controls.Add(this.ctrlConsultorio);
            this.Name = "FrmConsultorio";
            this.Text = "Consultorio Médico";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmConsultorioFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Consultorio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Consultorio;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Consultorio;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Save;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Close;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private CtrlConsultorio ctrlConsultorio;
    }
}
