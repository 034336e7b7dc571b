/*
 * Forwards drug queries to one DrugDataProvider built with the service: a patient's drugs as a
 * typed list, and the drug names and drug categories a user has used as DataSets.
 */
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class DrugService : IDrugService
    {
        readonly DrugDataProvider _drugDataProvider;

        public DrugService()
        {
            _drugDataProvider = new DrugDataProvider();
        }

        #region Exposed Methods

        public override List<Drug> GetByPacienteId(int pacienteId)
        {
            return _drugDataProvider.GetByPacienteId(pacienteId);
        }

        public override DataSet GetUsedDrugNamesByUserId(int userId)
        {
            return _drugDataProvider.GetUsedDrugNamesByUserId(userId);

        }

        public override DataSet GetUsedDrugCategoriesByUserId(int userId)
        {
            return _drugDataProvider.GetUsedDrugCategoriesByUserId(userId);
        }

        #endregion
    }
}
