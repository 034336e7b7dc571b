namespace CV.Interface.Wizards
{
    partial class FrmUpgradeWizard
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpgradeWizard));
            this.wc_Upgrade = new DevExpress.XtraWizard.WizardControl();
            this.wp_Welcome = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.linkLabel_Instructions = new System.Windows.Forms.LinkLabel();
            this.wp_Completition = new DevExpress.XtraWizard.CompletionWizardPage();
            this.wp_Upgrade = new DevExpress.XtraWizard.WizardPage();
            this.labelControl_UpdateProcess = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Warning = new DevExpress.XtraEditors.MemoEdit();
            this.btnStartUpgrade = new DevExpress.XtraEditors.SimpleButton();
            this.mProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.wp_Importante = new DevExpress.XtraWizard.WizardPage();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Important = new DevExpress.XtraEditors.RadioGroup();
            this.wp_SelectVersion = new DevExpress.XtraWizard.WizardPage();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_VersionFromUpdate = new DevExpress.XtraEditors.RadioGroup();
            this.dxErrorProviderUpgrade = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.bgWorkerUpgrade = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.wc_Upgrade)).BeginInit();
            this.wc_Upgrade.SuspendLayout();
            this.wp_Welcome.SuspendLayout();
            this.wp_Upgrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Warning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mProgressBar.Properties)).BeginInit();
            this.wp_Importante.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Important.Properties)).BeginInit();
            this.wp_SelectVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_VersionFromUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderUpgrade)).BeginInit();
            this.SuspendLayout();
            // 
            // wc_Upgrade
            // 
            this.wc_Upgrade.Controls.Add(this.wp_Welcome);
            this.wc_Upgrade.Controls.Add(this.wp_Completition);
            this.wc_Upgrade.Controls.Add(this.wp_Upgrade);
            this.wc_Upgrade.Controls.Add(this.wp_Importante);
            this.wc_Upgrade.Controls.Add(this.wp_SelectVersion);
            this.wc_Upgrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wc_Upgrade.Location = new System.Drawing.Point(0, 0);
            this.wc_Upgrade.Name = "wc_Upgrade";
            this.wc_Upgrade.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.wp_Welcome,
            this.wp_Importante,
            this.wp_SelectVersion,
            this.wp_Upgrade,
            this.wp_Completition});
            this.wc_Upgrade.Size = new System.Drawing.Size(494, 382);
            this.wc_Upgrade.Text = "Iniciar Proceso de Actualización";
            this.wc_Upgrade.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.WcActivacionSelectedPageChanging);
            this.wc_Upgrade.CancelClick += new System.ComponentModel.CancelEventHandler(this.WcActivacionCancelClick);
            this.wc_Upgrade.FinishClick += new System.ComponentModel.CancelEventHandler(this.WcActivacionFinishClick);
            this.wc_Upgrade.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.WcUpgradeCustomizeCommandButtons);
            // 
            // wp_Welcome
            // 
            this.wp_Welcome.Controls.Add(this.linkLabel_Instructions);
            this.wp_Welcome.IntroductionText = resources.GetString("wp_Welcome.IntroductionText");
            this.wp_Welcome.Name = "wp_Welcome";
            this.wp_Welcome.ProceedText = "Presione siguiente para continuar";
            this.wp_Welcome.Size = new System.Drawing.Size(277, 249);
            // 
            // linkLabel_Instructions
            // 
            this.linkLabel_Instructions.AutoSize = true;
            this.linkLabel_Instructions.Font = new System.Drawing.Font("Tahoma", 8F);
            this.linkLabel_Instructions.Location = new System.Drawing.Point(1, 175);
            this.linkLabel_Instructions.Name = "linkLabel_Instructions";
            this.linkLabel_Instructions.Size = new System.Drawing.Size(0, 13);
            this.linkLabel_Instructions.TabIndex = 11;
            this.linkLabel_Instructions.Click += new System.EventHandler(this.linkLabel_Instructions_Click);
            // 
            // wp_Completition
            // 
            this.wp_Completition.AllowBack = false;
            this.wp_Completition.AllowCancel = false;
            this.wp_Completition.FinishText = "Sus expedientes fueron transferidos exitosamente.";
            this.wp_Completition.Name = "wp_Completition";
            this.wp_Completition.Size = new System.Drawing.Size(277, 249);
            this.wp_Completition.Text = "Felicidades! ";
            // 
            // wp_Upgrade
            // 
            this.wp_Upgrade.Controls.Add(this.labelControl_UpdateProcess);
            this.wp_Upgrade.Controls.Add(this.labelControl4);
            this.wp_Upgrade.Controls.Add(this.memoEdit_Warning);
            this.wp_Upgrade.Controls.Add(this.btnStartUpgrade);
            this.wp_Upgrade.Controls.Add(this.mProgressBar);
            this.wp_Upgrade.DescriptionText = "";
            this.wp_Upgrade.Name = "wp_Upgrade";
            this.wp_Upgrade.Size = new System.Drawing.Size(462, 237);
            this.wp_Upgrade.Text = "Iniciar Proceso de Actualización";
            // 
            // labelControl_UpdateProcess
            // 
            this.labelControl_UpdateProcess.AllowHtmlString = true;
            this.labelControl_UpdateProcess.Location = new System.Drawing.Point(5, 75);
            this.labelControl_UpdateProcess.Name = "labelControl_UpdateProcess";
            this.labelControl_UpdateProcess.Size = new System.Drawing.Size(336, 13);
            this.labelControl_UpdateProcess.TabIndex = 10;
            this.labelControl_UpdateProcess.Text = "Procesando actualización. Esta operación puede durar varios minutos.";
            this.labelControl_UpdateProcess.Visible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.AllowHtmlString = true;
            this.labelControl4.Location = new System.Drawing.Point(7, 12);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(217, 13);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = "Presione el boton para iniciar la actualización.";
            // 
            // memoEdit_Warning
            // 
            this.memoEdit_Warning.EditValue = "";
            this.memoEdit_Warning.Location = new System.Drawing.Point(3, 198);
            this.memoEdit_Warning.Name = "memoEdit_Warning";
            this.memoEdit_Warning.Properties.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.memoEdit_Warning.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.memoEdit_Warning.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit_Warning.Properties.Appearance.Options.UseForeColor = true;
            this.memoEdit_Warning.Properties.ReadOnly = true;
            this.memoEdit_Warning.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoEdit_Warning.Size = new System.Drawing.Size(460, 52);
            this.memoEdit_Warning.TabIndex = 8;
            this.memoEdit_Warning.Visible = false;
            // 
            // btnStartUpgrade
            // 
            this.btnStartUpgrade.Location = new System.Drawing.Point(231, 7);
            this.btnStartUpgrade.Name = "btnStartUpgrade";
            this.btnStartUpgrade.Size = new System.Drawing.Size(122, 23);
            this.btnStartUpgrade.TabIndex = 6;
            this.btnStartUpgrade.Text = "Iniciar Actualización";
            this.btnStartUpgrade.Click += new System.EventHandler(this.BtnProcessUpgrade);
            // 
            // mProgressBar
            // 
            this.mProgressBar.EditValue = 0;
            this.mProgressBar.Location = new System.Drawing.Point(3, 92);
            this.mProgressBar.Name = "mProgressBar";
            this.mProgressBar.Size = new System.Drawing.Size(460, 26);
            this.mProgressBar.TabIndex = 5;
            this.mProgressBar.Visible = false;
            // 
            // wp_Importante
            // 
            this.wp_Importante.Controls.Add(this.linkLabel1);
            this.wp_Importante.Controls.Add(this.labelControl2);
            this.wp_Importante.Controls.Add(this.labelControl1);
            this.wp_Importante.Controls.Add(this.radioGroup_Important);
            this.wp_Importante.DescriptionText = "";
            this.wp_Importante.Name = "wp_Importante";
            this.wp_Importante.Size = new System.Drawing.Size(462, 237);
            this.wp_Importante.Text = "Importante";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(9, 196);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(0, 13);
            this.linkLabel1.TabIndex = 3;
            this.linkLabel1.TabStop = true;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(9, 179);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(371, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Si tiene alguna duda ó pregunta, contacte a uno de nuestros represantes en ";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(440, 117);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = resources.GetString("labelControl1.Text");
            // 
            // radioGroup_Important
            // 
            this.radioGroup_Important.Location = new System.Drawing.Point(7, 127);
            this.radioGroup_Important.Name = "radioGroup_Important";
            this.radioGroup_Important.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Si "),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "No")});
            this.radioGroup_Important.Size = new System.Drawing.Size(425, 46);
            this.radioGroup_Important.TabIndex = 0;
            // 
            // wp_SelectVersion
            // 
            this.wp_SelectVersion.Controls.Add(this.linkLabel2);
            this.wp_SelectVersion.Controls.Add(this.labelControl3);
            this.wp_SelectVersion.Controls.Add(this.labelControl5);
            this.wp_SelectVersion.Controls.Add(this.radioGroup_VersionFromUpdate);
            this.wp_SelectVersion.DescriptionText = "Seleccione la versión que utiliza actualmente";
            this.wp_SelectVersion.Name = "wp_SelectVersion";
            this.wp_SelectVersion.Size = new System.Drawing.Size(462, 237);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(9, 196);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(0, 13);
            this.linkLabel2.TabIndex = 7;
            this.linkLabel2.TabStop = true;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(9, 179);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(371, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "Si tiene alguna duda ó pregunta, contacte a uno de nuestros represantes en ";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(7, 3);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(426, 78);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = resources.GetString("labelControl5.Text");
            // 
            // radioGroup_VersionFromUpdate
            // 
            this.radioGroup_VersionFromUpdate.Location = new System.Drawing.Point(3, 92);
            this.radioGroup_VersionFromUpdate.Name = "radioGroup_VersionFromUpdate";
            this.radioGroup_VersionFromUpdate.Size = new System.Drawing.Size(438, 81);
            this.radioGroup_VersionFromUpdate.TabIndex = 4;
            // 
            // dxErrorProviderUpgrade
            // 
            this.dxErrorProviderUpgrade.ContainerControl = this;
            // 
            // bgWorkerUpgrade
            // 
            this.bgWorkerUpgrade.WorkerSupportsCancellation = true;
            this.bgWorkerUpgrade.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgWorkerUpgradeDoWork);
            this.bgWorkerUpgrade.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgWorkerActivationsRunWorkerCompleted);
            // 
            // FrmUpgradeWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 382);
            this.ControlBox = false;
            this.Controls.Add(this.wc_Upgrade);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpgradeWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmActivacionFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.wc_Upgrade)).EndInit();
            this.wc_Upgrade.ResumeLayout(false);
            this.wp_Welcome.ResumeLayout(false);
            this.wp_Welcome.PerformLayout();
            this.wp_Upgrade.ResumeLayout(false);
            this.wp_Upgrade.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Warning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mProgressBar.Properties)).EndInit();
            this.wp_Importante.ResumeLayout(false);
            this.wp_Importante.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Important.Properties)).EndInit();
            this.wp_SelectVersion.ResumeLayout(false);
            this.wp_SelectVersion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_VersionFromUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderUpgrade)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wc_Upgrade;
        private DevExpress.XtraWizard.WelcomeWizardPage wp_Welcome;
        private DevExpress.XtraWizard.CompletionWizardPage wp_Completition;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProviderUpgrade;
        private DevExpress.XtraWizard.WizardPage wp_Upgrade;
        private System.ComponentModel.BackgroundWorker bgWorkerUpgrade;
        private DevExpress.XtraEditors.MarqueeProgressBarControl mProgressBar;
        private DevExpress.XtraEditors.SimpleButton btnStartUpgrade;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Warning;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraWizard.WizardPage wp_Importante;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Important;
        private DevExpress.XtraWizard.WizardPage wp_SelectVersion;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.RadioGroup radioGroup_VersionFromUpdate;
        private System.Windows.Forms.LinkLabel linkLabel_Instructions;
        private DevExpress.XtraEditors.LabelControl labelControl_UpdateProcess;
    }
}
