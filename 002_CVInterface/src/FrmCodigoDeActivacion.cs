/*
 * Shows the code from CvSecurity.GetComputerName in a branded window, lets the user copy it, and
 * passes a typed key to ActivacionDataProvider.ValidateLicense. The constructor calls LoadForm
 * after InitializeComponent, so every control exists before its text is set. A rejected key or an
 * exception only reveals the hidden warning memo, while an accepted key ends the whole
 * application.
 */
using System;
using System.Windows.Forms;
using CV.Core.Services.Branding;
using CV.Data;
using CV.Data.DataProvider;
using CV.Interface.Properties;
using CV.Interface.Services;
using DevExpress.XtraEditors;

namespace CV.Interface
{
    /// <summary>
    /// Activación sin Internet: muestra el código de esta computadora (el mismo con el que el servidor de
    /// licencias registra las activaciones) para enviarlo a soporte, y valida la clave de licencia que se
    /// recibe a cambio. La clave solo se guarda cuando la validación de la licencia la acepta.
    /// </summary>
    public partial class FrmCodigoDeActivacion : XtraForm
    {
        #region Properties

        /// <summary>
        /// Field initializers run before the constructor body, so both names are read once and are
        /// ready when LoadForm builds the title and the support address.
        /// </summary>
        private readonly string _productName = StealthBrandingService.ProductName;
        private readonly string _domainName = StealthBrandingService.DomainName;

        #endregion

        #region Constructor

        public FrmCodigoDeActivacion()
        {
            InitializeComponent();
            Icon = BrandingService.Icon;

            LoadForm();
        }

        #endregion

        #region Private methods

        private void LoadForm()
        {
            Text = $"Código de Activación de {_productName}";

            var cvSecurity = new CvSecurity();
            txt_CodigoComputadora.Text = cvSecurity.GetComputerName();

            labelControl_Instrucciones.Text = $"Envíe el código de su computadora junto con su clave de activación a soporte@{_domainName}. Escriba la clave de licencia que reciba y presione Validar.";
            memoEdit_Warning.Visible = false;
        }

        private void DisplayErrorMessage(string msg)
        {
            memoEdit_Warning.Text = msg;
            memoEdit_Warning.Visible = true;
        }

        #endregion

        #region Handlers

        private void BtnCopiarClick(object sender, EventArgs e)
        {
            Clipboard.SetText(txt_CodigoComputadora.Text);
        }

        private void BtnValidarClick(object sender, EventArgs e)
        {
            // Hides any warning from a previous attempt, so only the outcome of this click is
            // shown.
            memoEdit_Warning.Visible = false;

            // Spaces around a pasted key are trimmed, and a key that is empty after trimming never
            // reaches the provider.
            var licenseKey = txt_ClaveDeLicencia.Text.Trim();
            if (string.IsNullOrEmpty(licenseKey))
            {
                DisplayErrorMessage("Escriba la clave de licencia que recibió.");
                return;
            }

            try
            {
                var activacionDataProvider = new ActivacionDataProvider();
                activacionDataProvider.Activacion.LicenseKey = licenseKey;

                // The key is placed on the provider's Activacion before validation. When
                // validation fails, Activacion.Message is appended to the warning as the reason.
                if (activacionDataProvider.ValidateLicense(true))
                {
                    MessageBox.Show("La licencia ha sido activada exitosamente. A continuación se cerrara el programa.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                    // Application.Exit closes all forms and ends the message loop, as the message
                    // box announces. The return keeps the failure text below from being shown.
                    Application.Exit();
                    return;
                }

                DisplayErrorMessage($"La licencia {licenseKey} no es válida.\r\n\r\n{activacionDataProvider.Activacion.Message}");
            }
            catch (Exception ex)
            {
                DisplayErrorMessage($"ERROR: Un error se ha producido al validar su licencia.{Environment.NewLine}{ex.Message}");
            }
        }

        private void BtnCerrarClick(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it, so no Close call is needed.
            DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
