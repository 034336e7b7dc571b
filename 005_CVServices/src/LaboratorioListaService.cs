/*
 * Keeps the lab list in a static cache: LaboratorioListaService.GetFromCache hands off to
 * CachedLaboratorioListaService, which loads the list once through the inherited Get and gives
 * that same list instance to every later caller.
 */
using System.Collections.Generic;

using CV.Core.Entities;
using CV.Core.Enums;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class LaboratorioListaService : ILaboratorioListaService
    {
        public IList<LaboratorioLista> GetFromCache()
        {
            return CachedLaboratorioListaService.GetFromCache();
        }
    }

    public static class CachedLaboratorioListaService
    {
        private static readonly object Lock = new object();
        private static bool _loaded;
        private static IList<LaboratorioLista> _laboratorioList; 

        public static IList<LaboratorioLista> GetFromCache()
        {
            var service = new LaboratorioListaService();

            // The lock lets only one of several concurrent first calls do the load. Testing
            // _loaded rather than null means a null result is cached too, and nothing in this
            // class resets the flag.
            lock (Lock)
            {
                if (_loaded) return _laboratorioList;

                _laboratorioList = service.Get();
                _loaded = true;
                return _laboratorioList;
            }
        }
    }

    public class LaboratorioCategoriaService : ILaboratorioCategoriaService
    {
    }

    public class LaboratorioService : ILaboratorioService
    {
    }
}
