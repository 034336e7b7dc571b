using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using CV.Services.Interfaces;

namespace CV.Manager.Classes
{
    /// <summary>
    /// Muestra la pantalla de inicio mientras el programa se carga. El formulario se crea con el tipo
    /// que recibe Show y, si implementa ISplashForm, Status le pasa el texto de cada paso. Todo corre
    /// en el hilo del programa: Pause atiende los mensajes de la ventana mientras espera, así la
    /// pantalla se dibuja y se ve cada paso.
    /// </summary>
    public static class Splasher
    {
        private static Form _splashForm;
        private static string _status;

        /// <summary>
        /// Crea y muestra el formulario de tipo splashFormType; si ya hay uno abierto no hace nada.
        /// </summary>
        public static void Show(Type splashFormType)
        {
            if (_splashForm != null) return;

            _splashForm = (Form)Activator.CreateInstance(splashFormType);
            _splashForm.StartPosition = FormStartPosition.CenterScreen;
            _splashForm.Show();
            _splashForm.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// El texto del paso que se está cargando; se muestra en la pantalla de inicio abierta.
        /// </summary>
        public static string Status
        {
            get { return _status; }
            set
            {
                _status = value;
                var splashForm = _splashForm as ISplashForm;
                if (splashForm == null) return;

                splashForm.SetStatusInfo(value);
                _splashForm.Refresh();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Espera los milisegundos indicados sin dejar de atender la ventana.
        /// </summary>
        public static void Pause(int milliseconds)
        {
            var reloj = Stopwatch.StartNew();
            while (reloj.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Cierra la pantalla de inicio; sin pantalla abierta no hace nada.
        /// </summary>
        public static void Close()
        {
            if (_splashForm == null) return;

            _splashForm.Close();
            _splashForm.Dispose();
            _splashForm = null;
        }
    }
}
