/*
 * Abstract service for Medicamento records, using ServiceBase behavior unchanged.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IMedicamentoService : ServiceBase<Medicamento, MedicamentoDataProvider>
    {
    }
}
