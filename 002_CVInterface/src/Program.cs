using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using CV.Core;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Data;
using CV.Interface.PopUps;
using CV.Interface.Wizards;
using CV.Services;

namespace CV.Interface
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            var cvConfigurationManager = new CvConfigurationManager();
            string sCultura = cvConfigurationManager.Get(CvConfigurationKey.CULTURE);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(sCultura);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(sCultura);
            if (OSFeature.Feature.IsPresent(OSFeature.Themes))
            {
                Application.EnableVisualStyles();
            }

            if (MostrarAsistenteDeActualizacion())
            {
                using (var frmUpgradeWizard = new FrmUpgradeWizard(FrmUpgradeWizard.ActionWhenFinishEnum.GoToLogin))
                    frmUpgradeWizard.ShowDialog();
            }

            var frmLogin = new FrmLogin();
            if (frmLogin.ShowDialog() != DialogResult.OK)
                return;

            var usuario = GetUsuarioDeSesion(frmLogin.LoggedInUsuario);
            if (usuario == null || usuario.Id <= 0)
                return;

            Application.Run(new MainForm(usuario));
        }

        /// <summary>
        /// El asistente de actualización se muestra antes del login mientras haya la carpeta de una
        /// versión anterior junto a la del programa y la configuración no diga UpgradedSuccessfully
        /// (el asistente lo guarda al terminar, o cuando el usuario responde que ya lo hizo antes).
        /// </summary>
        internal static bool MostrarAsistenteDeActualizacion()
        {
            bool actualizado;
            bool.TryParse(new CvConfigurationManager().Get(CvConfigurationKey.UpgradedSuccessfully), out actualizado);
            return !actualizado && new UpdateMajorService().GetMajorPreviousVersionInstalled().Count > 0;
        }

        /// <summary>
        /// MainForm trata al usuario de la sesión como el Medico que es, sea cual sea su tipo (el
        /// médico del consultorio es el Administrador), o como la Recepcionista que es; los demás
        /// siguen como Usuario.
        /// </summary>
        internal static Usuario GetUsuarioDeSesion(Usuario usuario)
        {
            if (usuario == null)
                return null;

            var medico = new MedicoService().GetByUsuarioId(usuario.Id);
            if (medico != null)
                return medico;

            if (usuario.UsuarioTipo == UsuarioTipo.Recepcionista)
                return new RecepcionistaService().GetByUsuarioId(usuario.Id) ?? usuario;

            return usuario;
        }
    }
}
