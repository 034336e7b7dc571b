/*
 * Abstract service whose entity is ConsultaVacuna, stored through VacunacionDataProvider.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IVacunacionService : ServiceBase<ConsultaVacuna, VacunacionDataProvider>
    {
    }
}
