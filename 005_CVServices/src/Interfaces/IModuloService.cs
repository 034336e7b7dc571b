/*
 * Abstract service for Modulo entities that declares two lists for each user and doctor pair:
 * modules granted and modules denied.
 */
using System.Collections.Generic;
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IModuloService : ServiceBase<Modulo, ModuloDataProvider>
    {
        public abstract IList<Modulo> GetModuloAcceso(int usuarioId, int medicoId);
        public abstract IList<Modulo> GetModuloAccesoNegado(int usuarioId, int medicoId);
    }
}
