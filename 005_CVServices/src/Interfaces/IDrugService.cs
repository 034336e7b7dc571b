/*
 * Abstract service for Drug entities that declares a per-patient list and two per-user DataSet
 * queries, one over drug names and one over drug categories.
 */
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IDrugService : ServiceBase<Drug, DrugDataProvider>
    {
        public abstract List<Drug> GetByPacienteId(int pacienteId);
        public abstract DataSet GetUsedDrugNamesByUserId(int userId);
        public abstract DataSet GetUsedDrugCategoriesByUserId(int userId);
    }
}
