/*
 * Starts the desktop configuration tool: it applies the skin and the configured culture, then
 * loads either behind a splash screen or directly. Both paths check the database connection before
 * the license, and only after both pass do they show the login dialog. A failed local connection
 * diverts into safe mode from inside the connectivity check, skipping license validation. Only an
 * administrator login leads to the configuration window running; every other outcome lets Main
 * return and the process end.
 */
using System;
using System.Windows.Forms;
using CV.Core;
using CV.Data;
using CV.Interface.PopUps;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Core.Services.Branding;
using CV.Data.DataProvider;
using CV.Data.DataProvider.License;
using CV.Manager.Classes;
using System.Threading;
using System.Globalization;
using DevExpress.LookAndFeel;

namespace CV.Manager
{
    static class Program
    {
        private static CvConfigurationManager _cvConfigurationManager;

        internal static CvConfigurationManager CvConfigurationManager
        {
            // Created on first access and reused afterwards, so Main and the loaders all read the
            // same configuration instance.
            get { return _cvConfigurationManager ?? (_cvConfigurationManager = new CvConfigurationManager()); }
        }

        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            EurekaLogSystem.ExceptionHandler.Activate();
            // Set the default look and feel.
            var lookAndFeel = UserLookAndFeel.Default;
            lookAndFeel.UseWindowsXPTheme = false;
            lookAndFeel.SkinName = "Caramel";

            // The culture is set before any form is created, so later forms format and load
            // resources with it; an unrecognized culture name makes the CultureInfo constructor
            // throw here.
            string sCultura = CvConfigurationManager.Get(CvConfigurationKey.CULTURE);
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(sCultura);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(sCultura);
            if (OSFeature.Feature.IsPresent(OSFeature.Themes))
            {
                Application.EnableVisualStyles();
            }
            LoadProgram();
        }

        private static void LoadProgram()
        {
            bool bLoadWithSplash;
            // A missing or unparsable setting falls back to true, so the splash is the default;
            // "False" parses case-insensitively and selects the direct path.
            if (!bool.TryParse(CvConfigurationManager.Get(CvConfigurationKey.LoadWithSplash), out bLoadWithSplash))
                bLoadWithSplash = true;

            if (bLoadWithSplash)
                LoadWithSplash();
            else
                LoadWithOutSplash();
        }

        private static void LoadWithSplash()
        {
            // Every step below updates the splash status and pauses for 1500; there are five such
            // pauses before the login appears.
            Splasher.Show(typeof (FrmSplashScreen));
            Splasher.Status = "Cargando...";
            Splasher.Pause(1500);
            Splasher.Status = "Configurando Tema...";
            Splasher.Pause(1500);
            Splasher.Status = "Verificando conectividad...";
            Splasher.Pause(1500);
            // Passing true lets the safe-mode branch close the splash before its own login dialog
            // opens.
            var bCanConnectToDb = IsDbConnectionAvailable(true);
            if (bCanConnectToDb)
            {
                Splasher.Status = "Verificando licencia...";
                Splasher.Pause(1500);
                //Perform Stuff like license validation  inside this block
                ValidateLicense();
                Splasher.Status = "Inicializando sistema...";
                Splasher.Pause(1500);
                // The splash is closed before StartProgram so it does not stay over the login
                // dialog.
                Splasher.Close();
                StartProgram(false);
            }
        }

        private static void LoadWithOutSplash()
        {
            
            var bCanConnectToDb = IsDbConnectionAvailable(false);
            if (bCanConnectToDb)
            {
                //Perform Stuff like license validation  inside this block
                ValidateLicense();
                StartProgram(false);
            }
        }
        
        private static void StartProgram(bool startInSafeMode)
        {
            var frmLogin = new FrmLogin(startInSafeMode);
            // Cancelling the login returns without running a form, so Main finishes and the
            // application ends.
            if (frmLogin.ShowDialog() != DialogResult.OK)
                return;

            
            var usuario = frmLogin.LoggedInUsuario;
            // An Id of zero or below is treated as no real user and also ends the program.
            if (usuario.Id <= 0)
                return;

            //Start the logged user
            if (usuario.UsuarioTipo == UsuarioTipo.Administrador)
                Application.Run(new FrmConfiguracion(startInSafeMode));
        }

        /// <summary>
        /// Returns true only when the first connection test succeeds. A false result tells the
        /// caller not to continue, because safe mode has already run or the process has exited.
        /// </summary>
        private static bool IsDbConnectionAvailable(bool loadWithSplash)
        {
            var cvSecurity = new CvSecurity();
            if (cvSecurity.TestConnection()) return true;

            var workMode = cvSecurity.GetWorkMode();
            switch (workMode)
            {
                case CvSecurity.WorkMode.Normal:
                    var dr = MessageBox.Show
                        (string.Format("{0} no ha podido conectarse a la base de datos localizada en: \"{1}\r\n. ¿Desea conectarse a su base de datos local?", StealthBrandingService.ProductName,  CvSecurity.GetServerName()),
                            @"Error", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    // Choosing Yes switches to local mode and retries. If that retry also fails,
                    // it lands in the Local case and starts safe mode, so at most one retry
                    // happens.
                    if (dr == DialogResult.Yes)
                    {
                        cvSecurity.SetWorkMode(CvSecurity.WorkMode.Local);
                        return IsDbConnectionAvailable(loadWithSplash);
                    }
                    else
                        Environment.Exit(1);
                    break;
                case CvSecurity.WorkMode.Local:
                    string mssLocalConnection = String.Format("{0} no ha podido conectarse a su base de datos local. \r\r\n\r\n\r\n\nEl programa empezará en Modo Seguro.", StealthBrandingService.ProductName);
                    MessageBox.Show(mssLocalConnection, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (loadWithSplash)
                        Splasher.Close();
                    // Safe mode runs to completion inside this call, before false is returned to
                    // the loader.
                    StartProgram(true);
                    return false;
                default:
                    Environment.Exit(1);
                    break;
            }
            return false;
        }

        private static void ValidateLicense()
        {
            // GetCurrentLicense runs before NeedsActivation and before Activacion is read below.
            var activacionManager = new ActivacionDataProvider();
            activacionManager.GetCurrentLicense();
            int maxNoOfExpedientes;
            // The out value is the number of expedientes found in the system; it fills the
            // message's detected-count slot, while ls.GetMaxNoOfExpedientes supplies the allowed
            // limit.
            var activacionRequired = activacionManager.NeedsActivation(out maxNoOfExpedientes);
            if (activacionRequired)
            {
                var ls = new LicenseService(activacionManager.Activacion.Type);
                //No hay activacion, el número de expedientes prohibe el uso del programa, matar el programa...
			
		        int expedientesMax = ls.GetMaxNoOfExpedientes();
                string licenseName = ls.GetName(); 
		        string mns = string.Format("La versión {0} de {1} le permite ingresar hasta {2} expedientes al sistema.\r\n\r\nHemos detectado {3} expedientes en el sistema.\r\n\r\nPara poder utilizar la herramienta de configuración, debera adquirir una licencia de uso ó reducir el número de expedientes en el sistema.\r\n\r\nEl programa se cerrará a continuación.", licenseName, StealthBrandingService.ProductName, expedientesMax, maxNoOfExpedientes);
                MessageBox.Show(mns);
                // Exits with code 1, like the other fatal startup paths, so the configuration
                // window never opens.
                Environment.Exit(1);
            }
        }
    }
}
