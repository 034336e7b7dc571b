/*
 * Shows the user the license limit and asks for an activation key. The constructor builds the
 * message from the license name and capacity reported by ActivacionUiService, plus the count
 * passed in by the caller. The Activar handler trims the key and passes it to ActivateLicense. On
 * success it shows an information box and closes the dialog with OK; on failure or exception it
 * shows the text in the warning memo and leaves the dialog open for another try. Cerrar closes
 * with Cancel.
 */
using System;
using System.Windows.Forms;
using CV.Core.Services.Branding;
using CV.Interface.Properties;
using CV.Interface.Services;
using CV.Interface.Services.Activacion;
using DevExpress.XtraEditors;

namespace CV.Interface.PopUps
{
    /// <summary>
    /// Se muestra cuando se alcanzó el número máximo de expedientes de la licencia actual. Permite activar
    /// una licencia con mayor capacidad; regresa OK solo cuando la activación fue exitosa.
    /// </summary>
    public partial class FrmActivacion : XtraForm
    {
        #region Properties

        private readonly ActivacionUiService _activacionUiService;
        private readonly string _productName = StealthBrandingService.ProductName;
        /// <summary>
        /// Supplied by the caller and used only in the message text; it is never compared with the
        /// maximum here.
        /// </summary>
        private readonly int _noOfCurrentExpedientes;

        #endregion

        #region Constructor

        public FrmActivacion(int noOfCurrentExpedientes)
        {
            InitializeComponent();
            Icon = BrandingService.Icon;

            _activacionUiService = new ActivacionUiService();
            _noOfCurrentExpedientes = noOfCurrentExpedientes;

            // LoadForm reads from _activacionUiService, so it must run after the service is
            // assigned above.
            LoadForm();
        }

        #endregion

        #region Private methods

        private void LoadForm()
        {
            Text = $"Activar {_productName}";

            var licenseName = _activacionUiService.GetLicenseName();
            var maxNoOfExpedientes = _activacionUiService.GetMaxNoOfExpedientes();

            labelControl_Mensaje.Text = $"Su Licencia {licenseName} de {_productName} le permite ingresar hasta {maxNoOfExpedientes} expedientes y actualmente existen {_noOfCurrentExpedientes} expedientes.{Environment.NewLine}{Environment.NewLine}Para poder ingresar más expedientes es necesario activar una licencia con mayor capacidad. Escriba la clave de activación que recibió y presione Activar.";

            // The memo stays hidden until an error occurs, and each Activar click hides it again
            // before validating.
            memoEdit_Warning.Visible = false;
        }

        private void DisplayErrorMessage(string msg)
        {
            memoEdit_Warning.Text = msg;
            memoEdit_Warning.Visible = true;
        }

        #endregion

        #region Handlers

        private void BtnActivarClick(object sender, EventArgs e)
        {
            memoEdit_Warning.Visible = false;

            // Surrounding spaces are removed before checking and sending, so a key made only of
            // spaces counts as empty.
            var activationKey = txt_ClaveDeActivacion.Text.Trim();
            if (string.IsNullOrEmpty(activationKey))
            {
                DisplayErrorMessage("Escriba la clave de activación.");
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                string message;
                // The same out message serves both outcomes: on success it heads the information
                // box, and on failure it goes to the warning memo.
                if (_activacionUiService.ActivateLicense(activationKey, out message))
                {
                    MessageBox.Show($"{message}{Environment.NewLine}{Environment.NewLine}A continuación se cerrara el programa.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Setting DialogResult closes the modal dialog; the caller decides what to do
                    // with OK.
                    DialogResult = DialogResult.OK;
                    return;
                }

                DisplayErrorMessage(message);
            }
            catch (Exception ex)
            {
                DisplayErrorMessage($"ERROR: Un error se ha producido al activar {_productName}.{Environment.NewLine}Por favor contacte a unos de nuestros representantes para obtener asistencia técnica.{Environment.NewLine}{ex.Message}");
            }
            finally
            {
                // This runs on every path, including the return after a successful activation.
                Cursor = Cursors.Default;
            }
        }

        private void BtnCerrarClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
