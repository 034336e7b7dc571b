/*
 * Startup splash form implementing ISplashForm. The constructor picks the background image and
 * label colours for the current product, moves the three labels onto the picture so their
 * transparent backgrounds show it, and writes the version. Loading code reports progress through
 * SetStatusInfo, which replaces the status label text.
 */
using System.Drawing;

using CV.Core.Services.Branding;
using CV.Interface.Services;
using CV.Services;
using CV.Services.Interfaces;

using DevExpress.XtraEditors;

namespace CV.Interface.PopUps
{
    public partial class FrmSplashScreen : XtraForm, ISplashForm
    {
        public FrmSplashScreen()
        {
            InitializeComponent();
            BrandUi();
            Focus();
            // A transparent BackColor shows the parent's background, so each label is reparented
            // onto the picture before being made transparent.
            lblStatusInfo.Parent = picSplashScreen;
            // This replaces the black status background chosen in GetSplashScreen, so the status
            // label ends up transparent for both products.
            lblStatusInfo.BackColor = Color.Transparent;
            lblVersion.Parent = picSplashScreen;
            lblVersion.BackColor = Color.Transparent;

            lblNumber.Parent = picSplashScreen;
            lblNumber.BackColor = Color.Transparent;


            var updateService = new UpdateService();
            string versionCompleta = updateService.GetTextSoftwareVersion();
            lblVersion.Text = string.Format("Versión  {0}", versionCompleta);
        }

        private void BrandUi()
        {
            Icon = BrandingService.Icon;
            picSplashScreen.EditValue = GetSplashScreen();
            Text = string.Format("Cargando {0}...", StealthBrandingService.ProductName);
        }

        /// <summary>
        /// Defaults to CVSplashScreen with white text; ExpedienteLite switches to its own image and
        /// black text.
        /// </summary>
        private Image GetSplashScreen()
        {
            var splashScreen = Properties.Resources.CVSplashScreen;

            lblStatusInfo.ForeColor = Color.White;
            lblStatusInfo.BackColor = Color.Black;
            lblVersion.ForeColor = Color.White;

            if (StealthBrandingService.ProductName == StealthBrandingService.Product.ExpedienteLite)
            {
                splashScreen = Properties.Resources.SplashScreenExpedienteLite;

                lblStatusInfo.ForeColor = Color.Black;
                lblStatusInfo.BackColor = Color.Transparent;
                lblVersion.ForeColor = Color.Black;
            }

            return splashScreen;
        }

        public void SetStatusInfo(string newStatusInfo)
        {
            lblStatusInfo.Text = newStatusInfo;
        }
    }

    
}
