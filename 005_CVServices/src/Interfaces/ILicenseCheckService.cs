/*
 * Abstract service for LicenseCheck records that declares a lookup of the latest check.
 */
using CV.Core.Entities;

namespace CV.Services.Interfaces
{
    public abstract class ILicenseCheckService : ServiceBase<LicenseCheck, CV.Data.DataProvider.LicenseCheckDataProvider>
    {
        public abstract LicenseCheck GetLastCheckDate();
    }
}
