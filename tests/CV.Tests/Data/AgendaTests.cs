using System;
using System.Data;
using System.Linq;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Data.DataProvider.License;
using CV.Services;
using Xunit;

namespace CV.Tests.Data
{
    [Collection("Database")]
    public class AgendaTests
    {
        /// <summary>
        /// As the scheduler does: new rows in the médico's appointment table, written back through
        /// the adapter the agenda service built.
        /// </summary>
        private static void Citas(Medico medico, Paciente paciente, DateTime inicio, int cuantas)
        {
            var agenda = new AgendaService().LoadAppointmentsAdapter(medico, null, medico.Id);
            var tabla = agenda.DataSet.Tables["dt_tbl_appointment"];
            for (var i = 0; i < cuantas; i++)
            {
                var cita = tabla.NewRow();
                cita["USUARIOID"] = medico.Id;
                cita["PACIENTEID"] = paciente.Id;
                cita["STARTTIME"] = inicio.AddHours(i);
                cita["ENDTIME"] = inicio.AddHours(i).AddMinutes(30);
                cita["SUBJECT"] = "Consulta";
                cita["ALLDAY"] = 0;
                cita["LABEL"] = 0;
                cita["STATUS"] = 0;
                cita["EVENTTYPE"] = 0;
                tabla.Rows.Add(cita);
            }
            agenda.Adapter.Update(tabla);
        }

        /// <summary>
        /// An appointment saved in the médico's agenda comes back in his agenda, in the summary
        /// with the patient's name, and alone in the patient's own list beside another patient's;
        /// the médico is a resource of the scheduler.
        /// </summary>
        [Fact]
        public void AnAppointmentIsSavedAndListed()
        {
            var medico = Alta.Medico();
            var paciente = Alta.Paciente(medico);
            var inicio = DateTime.Today.AddDays(1).AddHours(10);
            var service = new AgendaService();

            Citas(medico, paciente, inicio, 1);
            Citas(medico, Alta.Paciente(medico), inicio.AddHours(2), 1);

            var cita = Alta.Fila(service.LoadAppointmentsDataSet(medico, null, medico.Id).Tables["dt_tbl_appointment"], "PACIENTEID", paciente.Id);
            Assert.NotNull(cita);
            Assert.True(Convert.ToInt32(cita["APPOINTMENTID"]) > 0);
            Assert.Equal(inicio, (DateTime)cita["STARTTIME"]);
            Assert.Equal("Consulta", cita["SUBJECT"]);
            var resumen = service.LoadAppointmentsSummary(medico, DateTime.Today, DateTime.Today.AddDays(7)).Tables["dt_tbl_appointment"];
            Assert.Contains(resumen.Rows.Cast<DataRow>(), r => r["PACIENTE"].ToString().Trim() == paciente.Nombre + " Prueba");
            var delPaciente = new AgendaDataProvider().LoadAppointmentsForPaciente(medico, null, medico.Id, paciente.Id, 30).Tables["dt_tbl_appointment"];
            Assert.Equal(paciente.Id, Convert.ToInt32(delPaciente.Rows.Cast<DataRow>().Single()["PACIENTEID"]));
            Assert.NotNull(Alta.Fila(service.LoadResources(null, medico.Id).Tables["dt_tbl_resource"], "USUARIOID", medico.Id));
        }

        /// <summary>
        /// The free licence allows a fixed number of appointments a month: the agenda asks for
        /// activation once a month holds that many.
        /// </summary>
        [Fact]
        public void TheFreeLicenceLimitsTheAppointmentsOfAMonth()
        {
            var medico = Alta.Medico();
            var paciente = Alta.Paciente(medico);
            var activacion = new ActivacionDataProvider();
            var max = new LicenseService(activacion.Activacion.Type).GetMaxNoOfConsultasPerMonth();
            var mes = new DateTime(DateTime.Today.Year + 1, DateTime.Today.Month, 1, 8, 0, 0);
            int citas;
            Assert.False(activacion.NeedsActivationAgenda(mes.Month, mes.Year, out citas));
            Assert.Equal(0, citas);

            Citas(medico, paciente, mes, max - 1);
            Assert.False(activacion.NeedsActivationAgenda(mes.Month, mes.Year, out citas));
            Citas(medico, paciente, mes.AddDays(1), 1);

            Assert.True(activacion.NeedsActivationAgenda(mes.Month, mes.Year, out citas));
            Assert.Equal(max, citas);
            Assert.False(activacion.NeedsActivationAgenda(mes.AddMonths(1).Month, mes.AddMonths(1).Year, out citas));
        }
    }
}
