/*
 * Connects the licensing data layer to the Windows Forms UI. It decides whether the activation
 * dialog must be shown, activates a key typed by the user, and reports the limits and name of the
 * current license. A single ActivacionDataProvider created in the constructor backs every method.
 * The three getters read its Activacion on each call.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Data.DataProvider.License;
using CV.Interface.Services.Activacion;
using System;
using CV.Interface.PopUps;
using System.Windows.Forms;

namespace CV.Interface.Services.Activacion
{
    public class ActivacionUiService
    {
        private readonly ActivacionDataProvider _activationDataProvider;

        public ActivacionUiService()
        {
            _activationDataProvider = new ActivacionDataProvider();
        }

        public bool NeedsActivation()
        {
            int licenseId;
            // licenseId is used only when activation is needed, as the argument to the dialog
            // below.
            bool isNotActivated = _activationDataProvider.NeedsActivation(out licenseId);

            if (!isNotActivated)
            {
                return false;
            }
            
            FrmActivacion activacionForm = new FrmActivacion(licenseId);

            // After a confirmed dialog the license is reloaded and validated, then the application
            // is asked to exit. The method returns true whether the dialog was confirmed or
            // cancelled.
            if (activacionForm.ShowDialog() == DialogResult.OK)
            {
                _activationDataProvider.GetCurrentLicense();
                _activationDataProvider.ValidateLicense(false);
                Application.Exit();
            }

            return true;
        }

        public int GetMaxNoOfExpedientes()
        {
            Core.Entities.Activacion activation = _activationDataProvider.Activacion;
            // A new LicenseService is built on each call, so the limit follows whatever Type the
            // provider's Activacion holds at that moment.
            LicenseService licenseService = new LicenseService(activation.Type);
            return licenseService.GetMaxNoOfExpedientes();
        }

        

        public int GetMaxNoOfConsultasPerMonth()
        {
            Core.Entities.Activacion activation = _activationDataProvider.Activacion;
            LicenseService licenseService = new LicenseService(activation.Type);
            return licenseService.GetMaxNoOfConsultasPerMonth();
        }

        public string GetLicenseName()
        {
            Core.Entities.Activacion activation = _activationDataProvider.Activacion;
            LicenseService licenseService = new LicenseService(activation.Type);
            return licenseService.GetName();
        }

        /// <summary>
        /// Activa la licencia con la clave que escribió el usuario. Solo es exitosa cuando el servidor de
        /// licencias entrega una nueva llave y esta se valida; si no, se recarga la licencia guardada.
        /// </summary>
        public bool ActivateLicense(string activationKey, out string message)
        {
            // Captured before activating, because success requires the server to return a
            // different key.
            var currentLicenseKey = _activationDataProvider.Activacion.LicenseKey;
            var activacion = _activationDataProvider.ActivateLicense(activationKey, string.Empty, string.Empty);
            var serverMessage = activacion.Message;

            // The && short-circuits: when the returned key equals the old one, ValidateLicense is
            // never called and the attempt fails.
            var activated = activacion.LicenseKey != currentLicenseKey && _activationDataProvider.ValidateLicense(true);
            if (activated)
            {
                message = "La licencia ha sido activada exitosamente.";
                return true;
            }

            _activationDataProvider.GetCurrentLicense();
            // For key ABC and server message X, the text is the failure line, a blank line, then
            // X.
            message = $"La licencia {activationKey} no pudo ser activada.\r\n\r\n{serverMessage}";
            return false;
        }
    }
}
