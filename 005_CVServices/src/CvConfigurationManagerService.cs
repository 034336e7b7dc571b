/*
 * Reads configuration values by key through a CvConfigurationManager that the constructor creates
 * once and holds behind ICvConfigurationManager for every later Get call.
 */
using CV.Core;
using CV.Data;
using CV.Data.Interfaces;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class CvConfigurationManagerService : ICvConfigurationManagerService
    {
        private readonly ICvConfigurationManager _configurationManager;

        public CvConfigurationManagerService()
        {
            _configurationManager = new CvConfigurationManager();
        }

        public string Get(CvConfigurationKey key)
        {
            return _configurationManager.Get(key);
        }
    }

}
