/*
 * Passes agenda queries straight to one AgendaDataProvider created with the service, so each
 * method returns whatever that provider builds: typed ds_agenda sets for appointments and
 * resources, a plain DataSet or a DataSetAdapter for a doctor's or receptionist's appointments,
 * and a summary between two dates. No other state is kept.
 */
using System;
using System.Data;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Data.DataSets;
using CV.Data.Model;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class AgendaService : IAgendaService
    {
        readonly AgendaDataProvider _agendaDataProvider;

        public AgendaService()
        {
            _agendaDataProvider = new AgendaDataProvider();
        }

        public ds_agenda GetAppointments()
        {
            return _agendaDataProvider.GetAppointments();
        }

        public ds_agenda LoadResources(Recepcionista recepcionista, int resourceId)
        {
            return _agendaDataProvider.LoadResources(recepcionista, resourceId);
        }

        /// <summary>
        /// cutOffInDays defaults to 30 here and is forwarded unchanged, so callers that omit it get
        /// the same window in the DataSet and the adapter forms.
        /// </summary>
        public DataSet LoadAppointmentsDataSet(Medico medico, Recepcionista recepcionista, int resourceId, int cutOffInDays = 30)
        {
            return _agendaDataProvider.LoadAppointmentsDataSet(medico, recepcionista, resourceId, cutOffInDays);
        }

        public DataSetAdapter LoadAppointmentsAdapter(Medico medico, Recepcionista recepcionista, int resourceId, int cutOffInDays = 30)
        {
            return _agendaDataProvider.LoadAppointmentsAdapter(medico, recepcionista, resourceId, cutOffInDays);
        }

        public DataSet LoadAppointmentsSummary(Medico medico, DateTime startDate, DateTime endDate)
        {
            return _agendaDataProvider.LoadAppointmentsSummary(medico, startDate, endDate);
        }
    }
}
