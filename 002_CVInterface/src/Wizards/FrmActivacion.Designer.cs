namespace CV.Interface.Wizards
{
    partial class FrmActivacion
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
            this.components = new System.ComponentModel.Container();
            this.wc_Activacion = new DevExpress.XtraWizard.WizardControl();
            this.wp_Welcome = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.wp_Activacion = new DevExpress.XtraWizard.WizardPage();
            this.labelControl_ActivationProcess = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Clave = new DevExpress.XtraEditors.LabelControl();
            this.txt_ClaveDeActivacion = new DevExpress.XtraEditors.TextEdit();
            this.btnActivar = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_Warning = new DevExpress.XtraEditors.MemoEdit();
            this.mProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.wp_Completition = new DevExpress.XtraWizard.CompletionWizardPage();
            this.dxErrorProviderActivacion = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.bgWorkerActivations = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.wc_Activacion)).BeginInit();
            this.wc_Activacion.SuspendLayout();
            this.wp_Activacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderActivacion)).BeginInit();
            this.SuspendLayout();
            // 
            // wc_Activacion
            // 
            this.wc_Activacion.Controls.Add(this.wp_Welcome);
            this.wc_Activacion.Controls.Add(this.wp_Activacion);
            this.wc_Activacion.Controls.Add(this.wp_Completition);
            this.wc_Activacion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wc_Activacion.Location = new System.Drawing.Point(0, 0);
            this.wc_Activacion.Name = "wc_Activacion";
            this.wc_Activacion.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.wp_Welcome,
            this.wp_Activacion,
            this.wp_Completition});
            this.wc_Activacion.Size = new System.Drawing.Size(494, 382);
            this.wc_Activacion.Text = "Activar Licencia";
            this.wc_Activacion.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.WcActivacionSelectedPageChanging);
            this.wc_Activacion.CancelClick += new System.ComponentModel.CancelEventHandler(this.WcActivacionCancelClick);
            this.wc_Activacion.FinishClick += new System.ComponentModel.CancelEventHandler(this.WcActivacionFinishClick);
            // 
            // wp_Welcome
            // 
            this.wp_Welcome.Name = "wp_Welcome";
            this.wp_Welcome.ProceedText = "Presione siguiente para continuar";
            this.wp_Welcome.Size = new System.Drawing.Size(277, 249);
            // 
            // wp_Activacion
            // 
            this.wp_Activacion.Controls.Add(this.labelControl_ActivationProcess);
            this.wp_Activacion.Controls.Add(this.labelControl_Clave);
            this.wp_Activacion.Controls.Add(this.txt_ClaveDeActivacion);
            this.wp_Activacion.Controls.Add(this.btnActivar);
            this.wp_Activacion.Controls.Add(this.memoEdit_Warning);
            this.wp_Activacion.Controls.Add(this.mProgressBar);
            this.wp_Activacion.DescriptionText = "Escriba la clave de activación que recibió y presione Activar.";
            this.wp_Activacion.Name = "wp_Activacion";
            this.wp_Activacion.Size = new System.Drawing.Size(462, 237);
            this.wp_Activacion.Text = "Clave de Activación";
            // 
            // labelControl_Clave
            // 
            this.labelControl_Clave.Location = new System.Drawing.Point(7, 15);
            this.labelControl_Clave.Name = "labelControl_Clave";
            this.labelControl_Clave.TabIndex = 0;
            this.labelControl_Clave.Text = "Clave de activación:";
            // 
            // txt_ClaveDeActivacion
            // 
            this.txt_ClaveDeActivacion.Location = new System.Drawing.Point(120, 12);
            this.txt_ClaveDeActivacion.Name = "txt_ClaveDeActivacion";
            this.txt_ClaveDeActivacion.Size = new System.Drawing.Size(230, 20);
            this.txt_ClaveDeActivacion.TabIndex = 1;
            // 
            // btnActivar
            // 
            this.btnActivar.Location = new System.Drawing.Point(358, 10);
            this.btnActivar.Name = "btnActivar";
            this.btnActivar.Size = new System.Drawing.Size(95, 23);
            this.btnActivar.TabIndex = 2;
            this.btnActivar.Text = "Activar";
            this.btnActivar.Click += new System.EventHandler(this.BtnActivarClick);
            // 
            // labelControl_ActivationProcess
            // 
            this.labelControl_ActivationProcess.Location = new System.Drawing.Point(5, 75);
            this.labelControl_ActivationProcess.Name = "labelControl_ActivationProcess";
            this.labelControl_ActivationProcess.TabIndex = 3;
            this.labelControl_ActivationProcess.Text = "Activando su licencia. Esta operación puede durar varios minutos.";
            this.labelControl_ActivationProcess.Visible = false;
            // 
            // mProgressBar
            // 
            this.mProgressBar.Location = new System.Drawing.Point(3, 92);
            this.mProgressBar.Name = "mProgressBar";
            this.mProgressBar.Size = new System.Drawing.Size(450, 26);
            this.mProgressBar.TabIndex = 4;
            this.mProgressBar.Visible = false;
            // 
            // memoEdit_Warning
            // 
            this.memoEdit_Warning.EditValue = "";
            this.memoEdit_Warning.Location = new System.Drawing.Point(3, 150);
            this.memoEdit_Warning.Name = "memoEdit_Warning";
            this.memoEdit_Warning.Properties.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.memoEdit_Warning.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.memoEdit_Warning.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit_Warning.Properties.Appearance.Options.UseForeColor = true;
            this.memoEdit_Warning.Properties.ReadOnly = true;
            this.memoEdit_Warning.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoEdit_Warning.Size = new System.Drawing.Size(450, 80);
            this.memoEdit_Warning.TabIndex = 5;
            this.memoEdit_Warning.Visible = false;
            // 
            // wp_Completition
            // 
            this.wp_Completition.AllowBack = false;
            this.wp_Completition.AllowCancel = false;
            this.wp_Completition.Name = "wp_Completition";
            this.wp_Completition.ProceedText = "Presione Finalizar; el programa se cerrará para aplicar su nueva licencia.";
            this.wp_Completition.Size = new System.Drawing.Size(277, 249);
            this.wp_Completition.Text = "Felicidades! ";
            // 
            // dxErrorProviderActivacion
            // 
            this.dxErrorProviderActivacion.ContainerControl = this;
            // 
            // bgWorkerActivations
            // 
            this.bgWorkerActivations.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgWorkerActivationsDoWork);
            this.bgWorkerActivations.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgWorkerActivationsRunWorkerCompleted);
            // 
            // FrmActivacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 382);
            this.Controls.Add(this.wc_Activacion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmActivacion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmActivacionFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.wc_Activacion)).EndInit();
            this.wc_Activacion.ResumeLayout(false);
            this.wp_Activacion.ResumeLayout(false);
            this.wp_Activacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderActivacion)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wc_Activacion;
        private DevExpress.XtraWizard.WelcomeWizardPage wp_Welcome;
        private DevExpress.XtraWizard.WizardPage wp_Activacion;
        private DevExpress.XtraWizard.CompletionWizardPage wp_Completition;
        private DevExpress.XtraEditors.LabelControl labelControl_ActivationProcess;
        private DevExpress.XtraEditors.LabelControl labelControl_Clave;
        private DevExpress.XtraEditors.TextEdit txt_ClaveDeActivacion;
        private DevExpress.XtraEditors.SimpleButton btnActivar;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Warning;
        private DevExpress.XtraEditors.MarqueeProgressBarControl mProgressBar;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProviderActivacion;
        private System.ComponentModel.BackgroundWorker bgWorkerActivations;
    }
}
