/*
 * Limits for the GRATIS license type: 50 expedientes and 50 consultas per month, shown as
 * "Básica".
 */
namespace CV.Data.DataProvider.License
{
    public sealed class LicenciaGratisProvider : ILicenciaProvider
    {
        public int GetMaxNoOfExpedientes()
        {
            return 50;
        }

        public string GetName()
        {
            return "Básica";
        }

        /// <summary>
        /// Chosen by LicenseService only when the type is GRATIS.
        /// </summary>
        public bool CanHandle(Core.Enums.LicenseType licenseType)
        {
            return licenseType == Core.Enums.LicenseType.GRATIS;
        }

        public int GetMaxNoOfConsultasPerMonth()
        {
            return 50;
        }
       
    }
}
