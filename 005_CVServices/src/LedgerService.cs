/*
 * Fetches ledger entries by patient or consulta and resolves a payment method, charge concept or
 * charge category by id, each through the instance GenericSingleton returns for the matching data
 * provider.
 */
using System.Collections.Generic;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class LedgerService : ILedgerService
    {
        public override IList<Ledger> GetByPacienteId(int pacienteId)
        {
            return GenericSingleton<LedgerDataProvider>.GetInstance().GetByPacienteId(pacienteId); 
        }


        public override IList<Ledger> GetByConsultaId(int consultaId)
        {
            return GenericSingleton<LedgerDataProvider>.GetInstance().GetByConsultaId(consultaId);
        }


        /// <summary>
        /// Payment methods, charge concepts and charge categories each come from their own
        /// provider, not from the ledger provider.
        /// </summary>
        public override FormaDePago GetFormaDePago(int id)
        {
            return GenericSingleton<FormaDePagoDataProvider>.GetInstance().Get(id);
        }


        public override CargoConcepto GetCargoConcepto(int id)
        {
            return GenericSingleton<CargoConceptoDataProvider>.GetInstance().Get(id); 
        }


        public override CargoCategoria GetCargoCategoria(int id)
        {
            return GenericSingleton<CargoCategoriaDataProvider>.GetInstance().Get(id);
        }
    }
}
