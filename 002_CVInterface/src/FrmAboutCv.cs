/*
 * Shows the About dialog. The constructor fills the title, logo, product name, version and license
 * name once, and the link opens the product site. Product and domain names are read into fields
 * when the form is built, so the link text and the address it opens use the same domain.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using CV.Core.Services.Branding;
using CV.Interface.Properties;
using CV.Interface.Services;
using CV.Interface.Services.Activacion;
using DevExpress.XtraEditors;

namespace CV.Interface
{
    /// <summary>
    /// Acerca de: el producto y la versión que da el programa instalado, y la licencia con que trabaja.
    /// </summary>
    public partial class FrmAboutCv : XtraForm
    {
        private readonly string _productName = StealthBrandingService.ProductName;
        private readonly string _domainName = StealthBrandingService.DomainName;

        public FrmAboutCv()
        {
            InitializeComponent();
            Icon = BrandingService.Icon;

            LoadForm();
        }

        /// <summary>
        /// Must run after InitializeComponent, because it writes into the controls that method
        /// creates.
        /// </summary>
        private void LoadForm()
        {
            Text = $"Acerca de {_productName}";
            pictureEdit_Logo.Image = Resources.Logo;

            labelControl_Producto.Text = _productName;
            labelControl_Version.Text = $"Versión {StealthBrandingService.GetTextSoftwareVersion()}";

            var activacionUiService = new ActivacionUiService();
            labelControl_Licencia.Text = $"Licencia {activacionUiService.GetLicenseName()}";

            linkLabel_Sitio.Text = $"www.{_domainName}";
        }

        private void LinkLabelSitioLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any exception from launching the address is caught and shown in an error box
                // instead of leaving the click handler.
                Process.Start($"http://www.{_domainName}");
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Un error se ha producido al conectarse a Internet. {ex.Message}", Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnAceptarClick(object sender, EventArgs e)
        {
            // The designer makes this button both AcceptButton and CancelButton, so Enter and
            // Escape also close the dialog.
            Close();
        }
    }
}
