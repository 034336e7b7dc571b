/*
 * Declares a lookup that returns the configuration string for a CvConfigurationKey value.
 */
using CV.Core;

namespace CV.Services.Interfaces
{
    public interface ICvConfigurationManagerService
    {
        string Get(CvConfigurationKey key);
    }
}
