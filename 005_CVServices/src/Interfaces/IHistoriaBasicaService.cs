/*
 * Abstract service for HistoriaBasica records, using ServiceBase behavior unchanged.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IHistoriaBasicaService : ServiceBase<HistoriaBasica, HistoriaBasicaDataProvider>
    {
    }
}
