/*
 * Abstract Vacuna service that adds, to the ServiceBase operations, a lookup of ConsultaVacuna
 * links by consulta id.
 */
using System.Collections.Generic;
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IVacunaService : ServiceBase<Vacuna, VacunaDataProvider>
    {
        public abstract IList<ConsultaVacuna> GetByConsultaId(int consultaId);
    }
}
