/*
 * Looks up a configuration value by key, with a fallback default.
 */
namespace CV.Data.Custom
{
    public interface ICustomConfigurationService
    {
        string Get(string key, string defaultValue);
    }
}
