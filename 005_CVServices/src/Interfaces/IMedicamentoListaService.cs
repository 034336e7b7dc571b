/*
 * Abstract service for MedicamentoLista records that also declares a parameterless query returning
 * a DataSet.
 */
using System.Data;
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IMedicamentoListaService : ServiceBase<MedicamentoLista, MedicamentoListaDataProvider>
    {
        public abstract DataSet GetDataSet();
    }
}
