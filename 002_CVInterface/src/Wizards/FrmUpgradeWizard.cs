/*
 * Walks the user through a major-version upgrade wizard: the welcome page, a question asking
 * whether the upgrade was already done, a choice of the installed older version, a page that runs
 * the upgrade, and a completion page. Page-change validation stores the chosen version in
 * _versionToUpdateFrom. The start button runs ProcessUpgrade on a BackgroundWorker, and the
 * completion handler either shows the error or marks success in configuration. The
 * UpgradedSuccessfully flag controls navigation and whether the form closes with DialogResult.OK.
 */
using CV.Core.Extensions;
using CV.Core.Models;
using CV.Core.Services.Branding;
using CV.Data;
using CV.Interface.Services;
using CV.Services;
using CV.Services.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CV.Interface.Wizards
{
    public partial class FrmUpgradeWizard : XtraForm
    {
        /// <summary>
        /// Kept for the constructor, which uses it to list installed older versions; ProcessUpgrade
        /// creates its own service instances on the worker thread.
        /// </summary>
        private readonly IUpdateMajorService _updateMajorService;
        private readonly IUpdateService _updateService;
        /// <summary>
        /// Extra "Salir" command button added to the wizard's controls; clicking it closes the
        /// dialog with DialogResult.Abort.
        /// </summary>
        private DevExpress.XtraWizard.WizardButton customButton;

        #region Custom Classes

        /// <summary>
        /// Stored for the caller through ActionWhenFinish; nothing in this form branches on it.
        /// </summary>
        public enum ActionWhenFinishEnum
        {
            GoToLogin = 0,
            Restart = 1
        }

        /// <summary>
        /// Passed from the worker thread to the completion handler through DoWorkEventArgs.Result.
        /// </summary>
        private class UpdateResult
        {
            public bool Successful { get; set; }
            public string ErrorMessage { get; set; }
        }

        #endregion

        private readonly string _productName = StealthBrandingService.ProductName;
        private readonly int _newMajorVersion;
        /// <summary>
        /// Stays null until the user moves forward from wp_SelectVersion with a selection that
        /// parses as an int.
        /// </summary>
        private int? _versionToUpdateFrom = null;
        private readonly string _domainName = StealthBrandingService.DomainName;

        public bool UpgradedSuccessfully { get; set; }
        public ActionWhenFinishEnum ActionWhenFinish { get; set; }

        /// <summary>
        /// InitializeComponent must run before BrandUi and the custom button setup, because both
        /// use designer-created controls such as wc_Upgrade and the link labels.
        /// </summary>
        public FrmUpgradeWizard(ActionWhenFinishEnum action)
        {
            Size = new Size(500, 380);
            _updateMajorService = new UpdateMajorService();
            _updateService = new UpdateService();
            _newMajorVersion = _updateService.GetSoftwareMajorVersion();
            ActionWhenFinish = action;

            InitializeComponent();

            BrandUi();

            customButton = new DevExpress.XtraWizard.WizardButton(this.wc_Upgrade);
            customButton.Visible = false;
            customButton.SetText(@"Salir");
            customButton.TabIndex = 3;

            customButton.Click += TerminateWizard;
            wc_Upgrade.Controls.Add(customButton);

            var versions = _updateMajorService.GetMajorPreviousVersionInstalled();
            // Sorts in descending order so the newest installed version is listed first; for
            // example, versions 5, 6 and 4 are shown as 6, 5, 4.
            versions.Sort((a, b) => b.CompareTo(a));
            foreach (var version in versions)
            {
                // The item value is the version itself, and the page-changing handler later reads
                // it back with ToString and int.TryParse.
                radioGroup_VersionFromUpdate.Properties.Items.Add(new RadioGroupItem(version, $@"{_productName} v{version}"));
            }
        }

        /// <summary>
        /// Page order is Welcome, Importante, SelectVersion, Upgrade, Completition. Once
        /// UpgradedSuccessfully is set, every navigation is redirected to the completion page, with
        /// Back and Cancel disabled.
        /// </summary>
        private void WcActivacionSelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            ClearAllErrorMessages();
            if (UpgradedSuccessfully)
            {
                e.Page.AllowBack = false;
                e.Page.AllowCancel = false;

                e.Page = wp_Completition;
            }
            else
            {
                // Next stays disabled on the upgrade page, so the completion page is reached only
                // through the worker's success path.
                if (e.Page == wp_Upgrade) e.Page.AllowNext = false;
                if (e.Page == wp_Completition)
                {
                    e.Page.AllowBack = false;
                    e.Page.AllowCancel = false;
                }

                // Validation runs only on the forward move from version selection to the upgrade
                // page; moving back is never blocked.
                if (e.Direction == DevExpress.XtraWizard.Direction.Forward && e.Page == wp_Upgrade && e.PrevPage == wp_SelectVersion)
                {
                    if (radioGroup_VersionFromUpdate.EditValue == null)
                    {
                        e.Cancel = true;
                        dxErrorProviderUpgrade.SetError(radioGroup_VersionFromUpdate, @"Seleccione la versión de la cual desea migrar sus expedientes.");
                    }
                    else
                    {
                        int value = 0;
                        if (!int.TryParse(radioGroup_VersionFromUpdate.EditValue.ToString(), out value))
                        {
                            // A value that does not parse keeps the user on the page without
                            // setting an error message.
                            e.Cancel = true;
                        }
                        else
                        {
                            _versionToUpdateFrom = value;
                        }
                    }
                }

                if (e.Direction == DevExpress.XtraWizard.Direction.Forward && e.Page == wp_SelectVersion && e.PrevPage == wp_Importante)
                {
                    if (radioGroup_Important.EditValue == null)
                    {
                        e.Cancel = true;
                        dxErrorProviderUpgrade.SetError(radioGroup_Important, "¿Ha completado exitosamente este proceso de actualización con anterioridad?");
                    }
                    else if (Convert.ToBoolean(radioGroup_Important.EditValue))
                    {
                        e.Cancel = true;
                        var cvConfigurationManager = new CvConfigurationManager();
                        cvConfigurationManager.Set(Core.CvConfigurationKey.UpgradedSuccessfully, "True");
                        cvConfigurationManager.Set(Core.CvConfigurationKey.ShowUpgradeWizard, "True");
                        cvConfigurationManager.Set(Core.CvConfigurationKey.FinishUpgradeWizard, "True");
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// The wizard's own cancel is suppressed and the form is closed instead, so
        /// FrmActivacionFormClosing decides the DialogResult.
        /// </summary>
        private void WcActivacionCancelClick(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            Close();
        }

        private void WcActivacionFinishClick(object sender, CancelEventArgs e)
        {
            CloseSuccessfulUpdate();
        }

        /// <summary>
        /// The button is disabled before RunWorkerAsync, which prevents a second start while the
        /// worker is busy. The catch only covers failures in starting the worker.
        /// </summary>
        private void BtnProcessUpgrade(object sender, EventArgs e)
        {
            ClearAllErrorMessages();
            dxErrorProviderUpgrade.ClearErrors();

            try
            {
                btnStartUpgrade.Enabled = false;
                mProgressBar.Visible = true;
                labelControl_UpdateProcess.Visible = true;
                customButton.Visible = false;

                bgWorkerUpgrade.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                string strMsg = $@"ERROR: Un error se ha producido al actualizar {_productName}.{Environment.NewLine}Por favor contacte a unos de nuestros representantes para obtener asistencia técnica.{Environment.NewLine}{ex.Message}";
                DisplayErrorMessage(@"memoEdit_Warning", strMsg);
            }
        }

        private void TerminateWizard(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; Abort lets the caller tell this exit
            // apart from OK.
            DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Runs on every close, including from the cancel handler and the "already upgraded" path,
        /// and reports OK only if the upgrade succeeded in this session.
        /// </summary>
        private void FrmActivacionFormClosing(object sender, FormClosingEventArgs e)
        {
            CloseSuccessfulUpdate();
        }

        /// <summary>
        /// Runs on the worker thread. A missing version returns a failed result with a message.
        /// Otherwise success equals whether all files were transferred, and update files are reset
        /// whatever that result is.
        /// </summary>
        private UpdateResult ProcessUpgrade()
        {
            string strErrorMessage = string.Empty;
            var isSuccessful = true;

            try
            {
                if (_versionToUpdateFrom == null)
                {
                    strErrorMessage = $"Es necesario seleccionar la versión de {_productName} de la cual quiere migrar sus expedientes.";
                    isSuccessful = false;
                }
                else
                {
                    IUpdateMajorService updateMajorService = new UpdateMajorService();

                    MajorUpgradeResult result = updateMajorService.UpgradeVersion(_versionToUpdateFrom.Value);

                    IUpdateService updateService = new UpdateService();
                    var applicationPath = CvSecurity.GetApplicationPath(CvSecurity.WorkMode.LocalMode);
                    updateService.ResetUpdateFiles(applicationPath);

                    isSuccessful = result.SuccessfullyTransferAllFiles;
                }

                var updateResult = new UpdateResult
                {
                    Successful = isSuccessful,
                    ErrorMessage = strErrorMessage
                };

                // The successful return path waits five seconds before returning, so the marquee
                // stays visible at least that long. The exception path returns at once.
                System.Threading.Thread.Sleep(5000);

                return updateResult;
            }
            catch (Exception ex)
            {
                return new UpdateResult
                {
                    ErrorMessage = $@"ERROR: Un error se ha producido al actualizar {_productName}.{Environment.NewLine}Por favor contacte a unos de nuestros representantes para obtener asistencia técnica.{Environment.NewLine}{ex.Message}",
                    Successful = false
                };
            }
        }

        /// <summary>
        /// Called only on the UI thread after a successful worker result. The three keys match
        /// those written on the "already upgraded" path.
        /// </summary>
        private void FinishWizard()
        {
            UpgradedSuccessfully = true;
            var cvConfigurationManager = new CvConfigurationManager();
            cvConfigurationManager.Set(Core.CvConfigurationKey.UpgradedSuccessfully, "True");
            cvConfigurationManager.Set(Core.CvConfigurationKey.ShowUpgradeWizard, "True");
            cvConfigurationManager.Set(Core.CvConfigurationKey.FinishUpgradeWizard, "True");
        }

        private void CloseSuccessfulUpdate()
        {
            if (UpgradedSuccessfully) DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Can be called from the worker thread, so the UI update is queued with BeginInvoke there
        /// and run directly otherwise. Only the "memoEdit_Warning" key does anything; any other key
        /// is ignored.
        /// </summary>
        private void DisplayErrorMessage(string wizardPage, string msg)
        {
            MethodInvoker invoker = delegate
            {
                switch (wizardPage)
                {
                    case "memoEdit_Warning":
                        memoEdit_Warning.Text = msg;
                        memoEdit_Warning.Visible = true;
                        break;
                }
            };

            // InvokeRequired required compares the thread ID of the calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (InvokeRequired)
            {
                this.BeginInvoke(invoker); // asynchronous
                return;
            }
            invoker.Invoke();
        }

        private void ClearAllErrorMessages()
        {
            memoEdit_Warning.Text = string.Empty;
            memoEdit_Warning.Visible = false;
        }

        /// <summary>
        /// If ProcessUpgrade throws, e.Result stays null, and the completion handler then returns
        /// early after resetting the progress controls. The error text is shown through the
        /// marshalled DisplayErrorMessage.
        /// </summary>
        private void BgWorkerUpgradeDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = ProcessUpgrade();
            }
            catch (Exception ex)
            {
                DisplayErrorMessage(@"memoEdit_Warning",
                    $"ERROR: Un error se ha producido al actualizar {_productName}.\n\rPor favor contacte a unos de nuestros representantes para obtener asistencia técnica.\r\n\n\r\n\r{ex.Message}");
            }
        }

        /// <summary>
        /// Runs on the UI thread. The start button stays disabled after both outcomes, so the
        /// upgrade cannot be run again from this form, and the exit button becomes visible.
        /// </summary>
        private void BgWorkerActivationsRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            mProgressBar.Visible = false;
            btnStartUpgrade.Enabled = false;
            labelControl_UpdateProcess.Visible = false;
            customButton.Visible = true;

            var result = e.Result as UpdateResult;
            if (result == null) return;

            if (!result.Successful)
            {
                ErrorFoundSetUpButtons();

                DisplayErrorMessage(@"memoEdit_Warning",
                    $"ERROR: Un error se ha producido al actualizar {_productName}.\n\rPor favor contacte a unos de nuestros representantes para obtener asistencia técnica.{Environment.NewLine}{result.ErrorMessage}");
                return;
            }

            FinishWizard();

            // Index 2 is wp_SelectVersion. Because FinishWizard has already set
            // UpgradedSuccessfully, the page-changing handler replaces the target with
            // wp_Completition, so these two steps must stay in this order.
            wc_Upgrade.SelectedPageIndex = 2;
        }

        /// <summary>
        /// Wizard buttons are found by their caption in Spanish or English, so Next and Back are
        /// disabled and only "Salir" is left to leave the wizard.
        /// </summary>
        private void ErrorFoundSetUpButtons()
        {
            foreach (Control c in wc_Upgrade.Controls)
            {
                if (c.GetType() == typeof (DevExpress.XtraWizard.WizardButton))
                {
                    var btn = c as DevExpress.XtraWizard.WizardButton;
                    if (btn.Text.Contains(@"Siguiente") || btn.Text.Contains(@"Next"))
                        btn.Enabled = false;
                    if (btn.Text.Contains(@"Anterior") || btn.Text.Contains(@"Back"))
                        btn.Enabled = false;
                    if (btn.Text.Contains(@"Salir"))
                        btn.Visible = true;
                }
            }
        }

        /// <summary>
        /// Product and domain names come from the branding service, so page titles, the
        /// instructions link and the support addresses follow the current brand.
        /// </summary>
        private void BrandUi()
        {
            this.Icon = BrandingService.Icon;

            var welcomeText = $@"Actualizar {_productName} ";
            wp_Welcome.Text = welcomeText;
            wp_SelectVersion.Text = welcomeText;

            linkLabel_Instructions.Text = $@"http://www.{_domainName}/noticias/version7";
            linkLabel1.Text = $@"soporte@{_domainName}";
            linkLabel2.Text = $@"soporte@{_domainName}";
        }

        /// <summary>
        /// The built-in Cancel is always hidden. On interior WizardPage pages the exit button is
        /// placed 10 pixels to the right of Next; the welcome and completion pages use other page
        /// types and hide it.
        /// </summary>
        private void WcUpgradeCustomizeCommandButtons(object sender, DevExpress.XtraWizard.CustomizeCommandButtonsEventArgs e)
        {
            e.CancelButton.Visible = false;

            try
            {
                if (e.Page is DevExpress.XtraWizard.WizardPage)
                {
                    customButton.Location = new Point(e.NextButton.Location.X + e.NextButton.Size.Width + 10, e.NextButton.Location.Y);

                    customButton.Visible = true;
                }
                else
                {
                    customButton.Visible = false;
                }
            }
            catch
            {
                // If positioning fails, the built-in Cancel is shown again so the user still has a
                // way out.
                e.CancelButton.Visible = true;
            }
        }

        /// <summary>
        /// Process.Start opens the URL with the system's default handler, and any failure is
        /// reported in a message box instead of being thrown.
        /// </summary>
        private void linkLabel_Instructions_Click(object sender, EventArgs e)
        {
            try
            {
                var link = $"http://www.{_domainName}/noticias/version7/";
                System.Diagnostics.Process.Start(link);
            }
            catch (Exception ex)
            {
                MessageBox.Show($@"Un error se ha producido al conectarse a Internet.{ex.Message}", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
