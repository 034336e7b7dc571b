/*
 * Answers consultation queries for a patient by forwarding to data providers fetched through
 * GenericSingleton.GetInstance on every call, with no fields kept here. Illnesses come from
 * EnfermedadDataProvider by consultation id; the consultation list and the first and last
 * consultations come from ConsultaDataProvider.
 */
using System.Collections.Generic;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Data.DataSets;
using CV.Data.DataSets.ds_consultasTableAdapters;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class ConsultaBasicaService : IConsultaBasicaService
    {
        public List<Enfermedad> GetEnfermedades(int consultaId)
        {
            return (GenericSingleton<EnfermedadDataProvider>.GetInstance()).GetByConsultaId(consultaId);
        }

        /// <summary>
        /// isDeleted is an int, not a bool, and is handed to the provider unchanged.
        /// </summary>
        public override ds_consulta GetConsultaList(int pacienteId, int medicoId, int isDeleted)
        {
            return (GenericSingleton<ConsultaDataProvider>.GetInstance()).GetConsultaList(pacienteId, medicoId, isDeleted);
        }

        public Consulta GetLast(int pacienteId)
        {
            return (GenericSingleton<ConsultaDataProvider>.GetInstance()).GetLast(pacienteId);
        }

        public Consulta GetFirst(int pacienteId)
        {
            return (GenericSingleton<ConsultaDataProvider>.GetInstance()).GetFirst(pacienteId);
        }
    }
}
