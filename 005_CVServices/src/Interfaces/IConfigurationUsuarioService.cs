/*
 * Abstract service for ConfigUsuario settings, each addressed by a user id plus a
 * ConfigUsuarioCategoria. It declares get, remove, save and get-or-create operations for
 * subclasses to implement.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IConfigurationUsuarioService : ServiceBase<ConfigUsuario, ConfiguracionUsuarioDataProvider>
    {
        public abstract ConfigUsuario Get(int usuarioId, ConfigUsuarioCategoria categoria);
        public abstract void Remove(int usuarioId, ConfigUsuarioCategoria categoria);
        public abstract ConfigUsuario GetOrSetIfDoesntExist(int usuarioId, ConfigUsuarioCategoria categoria, string valor);
        public abstract void Save(int usuarioId, ConfigUsuarioCategoria categoria, string value);
    }
}
