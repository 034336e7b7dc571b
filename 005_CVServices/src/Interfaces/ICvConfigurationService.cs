/*
 * Abstract service for ConfigCv settings keyed by a ConfigCvCategoria alone. It declares get,
 * remove, and a save that returns the stored setting.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class ICvConfigurationService : ServiceBase<ConfigCv, ConfiguracionRalviVikProvider>
    {
        public abstract ConfigCv Get(ConfigCvCategoria categoria);
        public abstract void Remove(ConfigCvCategoria categoria);
        public abstract ConfigCv Save(ConfigCvCategoria categoria, string valor);
    }
}
