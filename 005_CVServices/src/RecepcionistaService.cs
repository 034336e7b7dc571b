/*
 * Finds a receptionist by user id and lists a receptionist's medicos as a DataSet keyed by the
 * receptionist's id, both through one RecepcionistaDataProvider created in the constructor.
 */
using System.Data;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class RecepcionistaService : IRecepcionistaService
    {
        private readonly RecepcionistaDataProvider _recepcionistaDataProvider;

        public RecepcionistaService()
        {
            _recepcionistaDataProvider = new RecepcionistaDataProvider();
        }

        public Recepcionista GetByUsuarioId(int id)
        {
            return _recepcionistaDataProvider.GetByUsuarioId(id);
        }

        public DataSet GetMedicoLista(int recepcionistaId)
        {
            return _recepcionistaDataProvider.GetMedicoLista(recepcionistaId);
        }
    }

}
