/*
 * Removes all module-access entries for a user and medico pair through the
 * ModuloAccesoDataProvider instance from GenericSingleton.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class ModuloAccesoService : IModuloAccesoService
    {
        public void RemoveAll(int usuarioId, int medicoId)
        {
            GenericSingleton<ModuloAccesoDataProvider>.GetInstance().RemoveAll(usuarioId, medicoId);
        }
    }

}
