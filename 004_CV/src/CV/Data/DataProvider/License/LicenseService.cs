/*
 * Answers license questions for one LicenseType fixed at construction by handing each call to
 * whichever of four providers claims that type.
 */
using System.Collections.Generic;
using System.Linq;
using CV.Core.Enums;

namespace CV.Data.DataProvider.License
{
    public sealed class LicenseService : ILicenseService
    {
        private readonly IList<ILicenciaProvider> _licenciaProviders;
        readonly LicenseType _licenseType;
        public LicenseService(LicenseType licenseType)
        {
            _licenseType = licenseType;
            // Each provider claims a distinct type, so the list order does not change which one is
            // chosen.
            _licenciaProviders = new List<ILicenciaProvider>
            {
                new LicenciaGratisProvider(),
                new LicenciaBasicoProvider(),
                new LicenciaProfesionalProvider(),
                new LicenciaIlimitadoProvider()
            };
        }

        public int GetMaxNoOfExpedientes()
        {
            return (GetProvider().GetMaxNoOfExpedientes());

        }

        public string GetName()
        {
            return (GetProvider().GetName());
        }

        public int GetMaxNoOfConsultasPerMonth()
        {
            return (GetProvider().GetMaxNoOfConsultasPerMonth());
        }

        /// <summary>
        /// Scans the list again on every call and takes the first provider whose CanHandle returns
        /// true; a type none of them claims yields null, and the public methods then throw
        /// NullReferenceException.
        /// </summary>
        private ILicenciaProvider GetProvider()
        {
            var provider = _licenciaProviders
                    .FirstOrDefault(x => x.CanHandle(_licenseType));
            return provider;
        }
    }
}
