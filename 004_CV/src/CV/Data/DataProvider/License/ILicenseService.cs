/*
 * Exposes license limits for expedientes and monthly consultas, plus a name.
 */
namespace CV.Data.DataProvider.License
{
    public interface ILicenseService
    {
        int GetMaxNoOfExpedientes();
        int GetMaxNoOfConsultasPerMonth();
        string GetName();
    }
}
