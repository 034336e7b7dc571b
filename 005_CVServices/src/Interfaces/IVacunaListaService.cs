/*
 * Concrete, non-abstract service for VacunaLista that uses ServiceBase unchanged, so it can be
 * instantiated directly.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public class IVacunaListaService : ServiceBase<VacunaLista, VacunaListaDataProvider>
    {
    }
}
