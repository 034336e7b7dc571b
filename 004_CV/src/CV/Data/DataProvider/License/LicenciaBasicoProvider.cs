/*
 * Limits for the BASICO license type: 200 expedientes and 200 consultas per month, shown under the
 * name "Emprendedor".
 */
namespace CV.Data.DataProvider.License
{
    public sealed class LicenciaBasicoProvider : ILicenciaProvider
    {
        public int GetMaxNoOfExpedientes()
        {
            return 200;
        }

        public string GetName()
        {
            return "Emprendedor";
        }

        /// <summary>
        /// LicenseService picks this provider only for LicenseType.BASICO.
        /// </summary>
        public bool CanHandle(Core.Enums.LicenseType licenseType)
        {
            return licenseType == Core.Enums.LicenseType.BASICO;
        }

        public int GetMaxNoOfConsultasPerMonth()
        {
            return 200;
        }
       
    }
}
