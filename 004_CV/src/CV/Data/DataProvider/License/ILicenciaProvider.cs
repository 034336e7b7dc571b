/*
 * Reports license limits and a name; CanHandle selects a provider by LicenseType.
 */
using CV.Core.Enums;

namespace CV.Data.DataProvider.License
{
    public interface ILicenciaProvider
    {
        int GetMaxNoOfExpedientes();
        string GetName();
        bool CanHandle(LicenseType licenseType);
        int GetMaxNoOfConsultasPerMonth();
    }
}
