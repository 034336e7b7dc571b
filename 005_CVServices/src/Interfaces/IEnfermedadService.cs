/*
 * Abstract service for Enfermedad entities. It declares a single-result lookup by patient and a
 * list by consultation, plus DataSet sources for the severity, disease-state and allergy-type
 * dropdowns.
 */
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IEnfermedadService : ServiceBase<Enfermedad, EnfermedadDataProvider>
    {
        public abstract Enfermedad GetByPacienteId(int pacienteId);
        public abstract IList<Enfermedad> GetByConsultaId(int consultaId);
        public abstract DataSet GetSeveridadDropDown();
        public abstract DataSet GetEstadoDeLaEnfermedadDropDown();
        public abstract DataSet GetTipoDeAlergiaDropDown();
    }
}
