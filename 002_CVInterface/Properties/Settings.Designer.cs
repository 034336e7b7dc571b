namespace CV.Interface.Properties
{
    /// <summary>
    /// Configuración de usuario del programa (FrmLogin la importa como alias).
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static readonly Settings DefaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => DefaultInstance;
    }
}
