namespace CV.Interface.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Textos e imágenes del programa (Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("CV.Interface.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resourceManager;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string MensajeDelSistema => ResourceManager.GetString("MensajeDelSistema", Culture);

        internal static string ErrorTitle => ResourceManager.GetString("ErrorTitle", Culture);

        internal static string CrearPacienteError => ResourceManager.GetString("CrearPacienteError", Culture);

        internal static string DeseaGuardarCambios => ResourceManager.GetString("DeseaGuardarCambios", Culture);

        internal static Bitmap CVLogin_header => (Bitmap)ResourceManager.GetObject("CVLogin_header", Culture);

        internal static Bitmap EL_Login => (Bitmap)ResourceManager.GetObject("EL_Login", Culture);

        internal static Bitmap CVSplashScreen => (Bitmap)ResourceManager.GetObject("CVSplashScreen", Culture);

        internal static Bitmap SplashScreenExpedienteLite => (Bitmap)ResourceManager.GetObject("SplashScreenExpedienteLite", Culture);

        internal static Bitmap Group_Patients_Add => (Bitmap)ResourceManager.GetObject("Group_Patients_Add", Culture);

        internal static Bitmap Group_Patients_Search => (Bitmap)ResourceManager.GetObject("Group_Patients_Search", Culture);

        internal static Bitmap Hospital1 => (Bitmap)ResourceManager.GetObject("Hospital1", Culture);

        internal static Bitmap Medical_Office => (Bitmap)ResourceManager.GetObject("Medical_Office", Culture);

        internal static Bitmap dashboard_icon => (Bitmap)ResourceManager.GetObject("dashboard_icon", Culture);

        internal static Bitmap Group_Doctors => (Bitmap)ResourceManager.GetObject("Group_Doctors", Culture);

        internal static Bitmap Group_Doctors1 => (Bitmap)ResourceManager.GetObject("Group_Doctors1", Culture);

        internal static Bitmap User_Nurse_Female_Add => (Bitmap)ResourceManager.GetObject("User_Nurse_Female_Add", Culture);

        internal static Bitmap User_Nurse_Female => (Bitmap)ResourceManager.GetObject("User_Nurse_Female", Culture);

        internal static Bitmap User_Nurse_Female1 => (Bitmap)ResourceManager.GetObject("User_Nurse_Female1", Culture);

        internal static Bitmap reports_icon_48 => (Bitmap)ResourceManager.GetObject("reports_icon_48", Culture);

        internal static Bitmap dialog_ok_icon_16 => (Bitmap)ResourceManager.GetObject("dialog_ok_icon_16", Culture);

        internal static Bitmap Foto_NotFound => (Bitmap)ResourceManager.GetObject("Foto_NotFound", Culture);

        internal static Bitmap information_help => (Bitmap)ResourceManager.GetObject("information_help", Culture);

        internal static Bitmap Logo => (Bitmap)ResourceManager.GetObject("Logo", Culture);

        internal static Bitmap folder_explore_16 => (Bitmap)ResourceManager.GetObject("folder_explore_16", Culture);

        internal static Bitmap Cancel_24x24 => (Bitmap)ResourceManager.GetObject("Cancel_24x24", Culture);

        internal static Bitmap Save_24x24 => (Bitmap)ResourceManager.GetObject("Save_24x24", Culture);

        internal static Icon cvIcon => (Icon)ResourceManager.GetObject("cvIcon", Culture);

        internal static Icon ELIcon256 => (Icon)ResourceManager.GetObject("ELIcon256", Culture);
    }
}
