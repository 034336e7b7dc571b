/*
 * Declares agenda loading. Two members return the typed ds_agenda. Two return appointments as a
 * DataSet or as a DataSetAdapter, limited by a cut-off in days. One summarises a medico's
 * appointments between two dates.
 */
using System;
using System.Data;
using CV.Core.Entities;
using CV.Data.DataSets;
using CV.Data.Model;

namespace CV.Services.Interfaces
{
    public interface IAgendaService
    {
        ds_agenda GetAppointments();
        ds_agenda LoadResources(Recepcionista recepcionista, int resourceId);
        DataSet LoadAppointmentsDataSet(Medico medico, Recepcionista recepcionista, int resourceId, int cutOffInDays);
        DataSetAdapter LoadAppointmentsAdapter(Medico medico, Recepcionista recepcionista, int resourceId, int cutOffInDays);
        DataSet LoadAppointmentsSummary(Medico medico, DateTime startDate, DateTime endDate);
    }
}
