/*
 * Runs a three-page license activation wizard. BtnActivarClick checks the typed key and hands it
 * to a BackgroundWorker, which calls ActivacionUiService.ActivateLicense off the UI thread and
 * packs the outcome into an ActivationResult. RunWorkerCompleted, back on the UI thread, either
 * re-enables input and shows the message in the red memo, or sets ActivatedSuccessfully and jumps
 * to the completion page. That flag is the shared state: page changes are forced to the completion
 * page once it is set. Finish and form closing both go through CloseSuccessfulActivation, which
 * restarts the application or returns OK depending on ActionWhenFinish.
 */
using CV.Core.Services.Branding;
using CV.Interface.Services;
using CV.Interface.Services.Activacion;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CV.Interface.Wizards
{
    /// <summary>
    /// Asistente para activar la licencia con la clave de activación que escribe el usuario. La activación
    /// pasa por el servidor de licencias; el asistente regresa OK solo cuando fue exitosa.
    /// </summary>
    public partial class FrmActivacion : XtraForm
    {
        #region Custom Classes

        /// <summary>
        /// Chosen by the caller and read only in CloseSuccessfulActivation, after a successful
        /// activation.
        /// </summary>
        public enum ActionWhenFinishEnum
        {
            GoToLogin = 0,
            Restart = 1
        }

        /// <summary>
        /// Carries the worker's outcome from DoWork to RunWorkerCompleted through e.Result; Message
        /// holds either the service's message or the composed error text.
        /// </summary>
        private class ActivationResult
        {
            public bool Successful { get; set; }
            public string Message { get; set; }
        }

        #endregion

        private readonly ActivacionUiService _activacionUiService;
        private readonly string _productName = StealthBrandingService.ProductName;

        /// <summary>
        /// Set only in RunWorkerCompleted on success; it controls page navigation and what closing
        /// does.
        /// </summary>
        public bool ActivatedSuccessfully { get; private set; }
        public ActionWhenFinishEnum ActionWhenFinish { get; set; }

        public FrmActivacion(ActionWhenFinishEnum action)
        {
            // Created before BrandUi runs, because BrandUi asks it for the current license name
            // and expediente limit.
            _activacionUiService = new ActivacionUiService();
            ActionWhenFinish = action;

            InitializeComponent();

            BrandUi();
        }

        private void BrandUi()
        {
            Icon = BrandingService.Icon;
            Text = $"Activar {_productName}";

            wp_Welcome.Text = $"Activar {_productName}";
            wp_Welcome.IntroductionText = $"Este asistente activará su licencia de {_productName}.{Environment.NewLine}{Environment.NewLine}Actualmente utiliza la Licencia {_activacionUiService.GetLicenseName()}, con la cual puede ingresar hasta {_activacionUiService.GetMaxNoOfExpedientes()} expedientes.{Environment.NewLine}{Environment.NewLine}Para activar su licencia necesita la clave de activación que recibió y una conexión de Internet activa.";
        }

        /// <summary>
        /// Once activation succeeds, any navigation is redirected to the completion page. Entering
        /// the key page disables Next, so the only way forward is a successful activation.
        /// </summary>
        private void WcActivacionSelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            ClearAllErrorMessages();

            if (ActivatedSuccessfully)
            {
                e.Page = wp_Completition;
                return;
            }

            if (e.Page == wp_Activacion) e.Page.AllowNext = false;
        }

        /// <summary>
        /// The wizard's own cancel is suppressed and replaced by Close, so the dialog ends through
        /// FormClosing like every other close.
        /// </summary>
        private void WcActivacionCancelClick(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            Close();
        }

        private void WcActivacionFinishClick(object sender, CancelEventArgs e)
        {
            CloseSuccessfulActivation();
        }

        /// <summary>
        /// Because closing also lands here, a successful activation is still reported if the user
        /// closes the window instead of pressing Finish.
        /// </summary>
        private void FrmActivacionFormClosing(object sender, FormClosingEventArgs e)
        {
            CloseSuccessfulActivation();
        }

        /// <summary>
        /// Without a successful activation it returns without touching DialogResult; with Restart
        /// it returns before DialogResult is set.
        /// </summary>
        private void CloseSuccessfulActivation()
        {
            if (!ActivatedSuccessfully) return;

            if (ActionWhenFinish == ActionWhenFinishEnum.Restart)
            {
                Application.Restart();
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void BtnActivarClick(object sender, EventArgs e)
        {
            ClearAllErrorMessages();

            // The key is trimmed, so one made only of spaces counts as empty and is flagged on the
            // text box.
            var activationKey = txt_ClaveDeActivacion.Text.Trim();
            if (string.IsNullOrEmpty(activationKey))
            {
                dxErrorProviderActivacion.SetError(txt_ClaveDeActivacion, "Escriba la clave de activación.");
                return;
            }

            // Disabling the button and the text box keeps a second RunWorkerAsync from starting
            // while the worker is still busy.
            btnActivar.Enabled = false;
            txt_ClaveDeActivacion.Enabled = false;
            mProgressBar.Visible = true;
            labelControl_ActivationProcess.Visible = true;

            bgWorkerActivations.RunWorkerAsync(activationKey);
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls; exceptions become a failed
        /// ActivationResult carrying ex.Message.
        /// </summary>
        private void BgWorkerActivationsDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string message;
                var successful = _activacionUiService.ActivateLicense((string)e.Argument, out message);
                e.Result = new ActivationResult { Successful = successful, Message = message };
            }
            catch (Exception ex)
            {
                e.Result = new ActivationResult
                {
                    Successful = false,
                    Message = $"ERROR: Un error se ha producido al activar {_productName}.{Environment.NewLine}Por favor contacte a unos de nuestros representantes para obtener asistencia técnica.{Environment.NewLine}{ex.Message}"
                };
            }
        }

        private void BgWorkerActivationsRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            mProgressBar.Visible = false;
            labelControl_ActivationProcess.Visible = false;

            // On failure both inputs are re-enabled, so the user can correct the key and try
            // again.
            var result = e.Result as ActivationResult;
            if (result == null || !result.Successful)
            {
                btnActivar.Enabled = true;
                txt_ClaveDeActivacion.Enabled = true;
                DisplayErrorMessage(result?.Message ?? e.Error?.Message);
                return;
            }

            // The flag is set before SelectedPage changes, so the page-changing handler sees it;
            // the service's message becomes the finish text.
            ActivatedSuccessfully = true;
            wp_Completition.FinishText = result.Message;
            wc_Activacion.SelectedPage = wp_Completition;
        }

        private void DisplayErrorMessage(string msg)
        {
            memoEdit_Warning.Text = msg;
            memoEdit_Warning.Visible = true;
        }

        /// <summary>
        /// Called on every page change and before each attempt, so errors from an earlier attempt
        /// don't carry over.
        /// </summary>
        private void ClearAllErrorMessages()
        {
            dxErrorProviderActivacion.ClearErrors();
            memoEdit_Warning.Text = string.Empty;
            memoEdit_Warning.Visible = false;
        }
    }
}
