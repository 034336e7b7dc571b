/*
 * Returns the medication list as a DataSet straight from a MedicamentoListaDataProvider that the
 * constructor creates once and every GetDataSet call reuses.
 */
using System.Data;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class MedicamentoListaService : IMedicamentoListaService
    {
        private readonly MedicamentoListaDataProvider _medicamentoListaDataProvider;

        public MedicamentoListaService()
        {
            _medicamentoListaDataProvider = new MedicamentoListaDataProvider();
        }

        public override DataSet GetDataSet()
        {
            return _medicamentoListaDataProvider.GetDataSet();
        }
    }
}
