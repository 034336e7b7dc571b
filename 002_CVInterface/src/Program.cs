using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using CV.Core;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Data;
using CV.Interface.PopUps;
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

            var frmLogin = new FrmLogin();
            if (frmLogin.ShowDialog() != DialogResult.OK)
                return;

            var usuario = GetUsuarioDeSesion(frmLogin.LoggedInUsuario);
            if (usuario == null || usuario.Id <= 0)
                return;

            Application.Run(new MainForm(usuario));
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
