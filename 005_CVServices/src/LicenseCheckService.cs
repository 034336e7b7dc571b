/*
 * Returns the last license check record by forwarding to one LicenseCheckDataProvider created when
 * the service is constructed; nothing is cached or computed here.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class LicenseCheckService : ILicenseCheckService
    {
        private readonly LicenseCheckDataProvider _licenseCheckDataProvider;

        public LicenseCheckService()
        {
            _licenseCheckDataProvider = new LicenseCheckDataProvider();
        }

        public override LicenseCheck GetLastCheckDate()
        {
            return _licenseCheckDataProvider.GetLastCheckDate();
        }
    }
}
