/*
 * Concrete service for CargoCategoria records, using ServiceBase with CargoCategoriaDataProvider
 * unchanged.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public class ICargoCategoriaService : ServiceBase<CargoCategoria, CargoCategoriaDataProvider>
    {
    }
}
