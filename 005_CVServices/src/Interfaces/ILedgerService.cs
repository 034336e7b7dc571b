/*
 * Abstract service for Ledger entries that declares lists by patient and by consultation. It also
 * declares single-record lookups by int id for the related FormaDePago, CargoConcepto and
 * CargoCategoria entities.
 */
using System.Collections.Generic;
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class ILedgerService : ServiceBase<Ledger, LedgerDataProvider>
    {
        public abstract IList<Ledger> GetByPacienteId(int pacienteId);
        public abstract IList<Ledger> GetByConsultaId(int consultaId);
        public abstract FormaDePago GetFormaDePago(int id);
        public abstract CargoConcepto GetCargoConcepto(int id);
        public abstract CargoCategoria GetCargoCategoria(int id);
    }
}
