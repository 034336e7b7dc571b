/*
 * Abstract service for Consulta entities that declares a typed ds_consulta dataset query by
 * patient, doctor and deleted flag.
 */
using CV.Data.DataProvider;
using CV.Data.DataSets;

namespace CV.Services.Interfaces
{
    public abstract class IConsultaBasicaService : ServiceBase<CV.Core.Entities.Consulta, ConsultaDataProvider>
    {
        public abstract ds_consulta GetConsultaList(int pacienteId, int medicoId, int isDeleted);
    }
}
