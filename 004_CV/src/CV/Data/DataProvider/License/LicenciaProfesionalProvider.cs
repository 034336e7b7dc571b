/*
 * Limits for the PROFESIONAL license type: 2000 expedientes and 5000 consultas per month, named
 * "Profesional".
 */
namespace CV.Data.DataProvider.License
{
    public sealed class LicenciaProfesionalProvider : ILicenciaProvider
    {
        public int GetMaxNoOfExpedientes()
        {
            return 2000;
        }

        public string GetName()
        {
            return "Profesional";
        }

        /// <summary>
        /// Selected by LicenseService only for LicenseType.PROFESIONAL.
        /// </summary>
        public bool CanHandle(Core.Enums.LicenseType licenseType)
        {
            return licenseType == Core.Enums.LicenseType.PROFESIONAL;
        }
        
        public int GetMaxNoOfConsultasPerMonth()
        {
            return 5000;
        }
    }
}
