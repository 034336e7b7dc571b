/*
 * Runs startup steps that stop the program by throwing ApplicationException: one for an
 * unreachable database and one for a license flagged as pirated. A third step has the license
 * provider refresh the demo key. Each method creates its own service or provider, so no state is
 * shared between calls and they can run in any order.
 */
using System;
using System.Windows.Forms;
using CV.Core;
using CV.Core.Services.Branding;
using CV.Data.DataProvider;
using CV.Services;
using CV.Interface.Properties;
using CV.Interface.Classes.Interfaces;

namespace CV.Interface.Classes
{
    public class SoftwareInitializer : ISoftwareInitializer
    {
        public void TestDbConnectivity()
        {
            var security = new SecurityService();
            var connected = security.CanConnectToDatabase();
            if (!connected)
            {
                var errorMessage = string.Format("" +
                    "{0} no pudo conectar a la base de datos localizada en: \"{1}\"." +
                    "\n\r " +
                    "El programa será terminado.",
                    StealthBrandingService.ProductName,
                    security.GetServerName());
                // The message box is owned by a new TopMost form so it shows above other windows.
                // It is shown before the throw, so the user sees the server name whatever the
                // caller does with the exception.
                MessageBox.Show(new Form { TopMost = true }, errorMessage, Resources.ErrorTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                throw new System.ApplicationException(errorMessage);
            }
        }


        public void CheckForPirateKeys()
        {
            var licenseProvider = new ActivacionDataProvider();
            licenseProvider.GetCurrentLicense();
            var isRegistrationKeyCorrupt = licenseProvider.IsPiratedKey();
            // Only a flagged key throws. Unlike the database check, no message box is shown here,
            // so the caller must show the exception text.
            if (!isRegistrationKeyCorrupt)
            {
                return;
            }
            var errorMessage = string.Format($"" +
                  @"La licencia registrada en esta computadora no es válida." +
                  "\n\r\n\r" +
                  "Por favor contacte a uno de nuestros representantes para obtener más información."
              );
            throw new ApplicationException(errorMessage);
        }


        public void UpdateDemoKey()
        {
            var licenseProvider = new ActivacionDataProvider();
            licenseProvider.UpdateDemoKey();
        }
    }
}
