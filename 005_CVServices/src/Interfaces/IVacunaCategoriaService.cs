/*
 * Abstract service for VacunaCategoria records, using ServiceBase behavior unchanged.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IVacunaCategoriaService : ServiceBase<VacunaCategoria, VacunaCategoriaDataProvider>
    {
    }
}
