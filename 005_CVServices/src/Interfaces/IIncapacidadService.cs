/*
 * Abstract service for Incapacidad records that declares a per-patient list and a single lookup by
 * string folio.
 */
using System.Collections.Generic;
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IIncapacidadService : ServiceBase<Incapacidad, IncapacidadDataProvider>
    {
        public abstract IList<Incapacidad> GetByPacienteId(int pacienteId);
        public abstract Incapacidad GetByFolio(string folio);
    }
}
