/*
 * Returns the modules a user may and may not access for a given doctor, both from the
 * ModuloDataProvider obtained through GenericSingleton.GetInstance on each call; the two lists
 * come from separate provider queries.
 */
using System.Collections.Generic;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class ModuloService : IModuloService
    {
        #region Exposed Methods

        public override IList<Modulo> GetModuloAcceso(int usuarioId, int medicoId)
        {
            return (GenericSingleton<ModuloDataProvider>.GetInstance()).GetModuloAcceso(usuarioId, medicoId);
        }

        public override IList<Modulo> GetModuloAccesoNegado(int usuarioId, int medicoId)
        {
            return (GenericSingleton<ModuloDataProvider>.GetInstance()).GetModuloAccesoNegado(usuarioId, medicoId);
        }
        #endregion
    }
}
