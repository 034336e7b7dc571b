using System.Collections.Generic;
using System.Linq;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Data.DataProvider.License;
using CV.Services;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace CV.Tests.Data
{
    [Collection("Database")]
    public class ExpedienteTests
    {
        private static int MaxExpedientes()
        {
            return new LicenseService(new ActivacionDataProvider().Activacion.Type).GetMaxNoOfExpedientes();
        }

        /// <summary>
        /// The médico's new patient is found in his search list, read with the free licence's
        /// limit as the search form reads it, and not in that of an assistant he gave no access.
        /// </summary>
        [Fact]
        public void ANewPatientIsFoundInItsMedicosSearchList()
        {
            var medico = Alta.Medico();
            var paciente = Alta.Paciente(medico);
            var service = new PacienteService();

            var fila = Alta.Fila(service.GetSearchList(medico.Id, MaxExpedientes()).dt_paciente_search, "PACIENTEID", paciente.Id);

            Assert.NotNull(fila);
            Assert.Equal(paciente.ExpedienteNo, fila["EXPEDIENTENO"]);
            Assert.Equal(paciente.Nombre + " Prueba", fila["NOMBREAPELLIDOS"].ToString().Trim());
            Assert.Equal(medico.Nombre + " Prueba", fila["MEDICO"].ToString().Trim());
            Assert.Equal(paciente.Nombre, service.Get(paciente.Id).Nombre);
            var asistente = Alta.Recepcionista();
            Assert.Null(Alta.Fila(service.GetSearchList(asistente.Id, MaxExpedientes()).dt_paciente_search, "PACIENTEID", paciente.Id));
        }

        /// <summary>
        /// A removed expediente keeps its row, marked deleted, but leaves the reads, the search
        /// list and the licence count.
        /// </summary>
        [Fact]
        public void ARemovedPatientIsOnlyMarkedDeleted()
        {
            var medico = Alta.Medico();
            var paciente = Alta.Paciente(medico);
            var service = new PacienteService();
            int antes, despues;
            new ActivacionDataProvider().NeedsActivation(out antes);

            service.Remove(service.Get(paciente.Id));

            Assert.Equal(0, service.Get(paciente.Id).Id);
            Assert.DoesNotContain(service.Get(), p => p.Id == paciente.Id);
            Assert.Null(Alta.Fila(service.GetSearchList(medico.Id, MaxExpedientes()).dt_paciente_search, "PACIENTEID", paciente.Id));
            new ActivacionDataProvider().NeedsActivation(out despues);
            Assert.Equal(antes - 1, despues);
            var fila = DataAccessHelper.GetDataSet("SELECT ISDELETED FROM TBL_PACIENTE WHERE PACIENTEID = @ID",
                new List<FbParameter> { new FbParameter("@ID", paciente.Id) }).Tables[0].Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(1, System.Convert.ToInt32(fila["ISDELETED"]));
        }

        /// <summary>
        /// Expediente numbers run CV-1, CV-2... in the médico's consultorio, and a removed
        /// expediente's number no longer counts.
        /// </summary>
        [Fact]
        public void ExpedientesAreNumberedPerConsultorio()
        {
            var medico = Alta.Medico();
            var service = new PacienteService();
            var n = int.Parse(service.GetNextExpedienteNo(medico.MedicoId).Replace("CV-", string.Empty));

            Assert.Equal("CV-" + n, Alta.Paciente(medico).ExpedienteNo);
            var segundo = Alta.Paciente(medico);
            Assert.Equal("CV-" + (n + 1), segundo.ExpedienteNo);
            Assert.Equal("CV-" + (n + 2), service.GetNextExpedienteNo(medico.MedicoId));

            service.Remove(service.Get(segundo.Id));
            Assert.Equal("CV-" + (n + 1), service.GetNextExpedienteNo(medico.MedicoId));
        }
    }

    /// <summary>
    /// Fills the database up to the free limit, so it gets a database of its own.
    /// </summary>
    public class LicenciaGratuitaTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// The free licence allows a fixed number of expedientes: activation is asked for once the
        /// count reaches it, and from then on the search list shows no more than the limit given.
        /// </summary>
        [Fact]
        public void TheFreeLicenceLimitsTheExpedientes()
        {
            var activacion = new ActivacionDataProvider();
            var max = new LicenseService(activacion.Activacion.Type).GetMaxNoOfExpedientes();
            var medico = Alta.Medico();
            var service = new PacienteService();
            int expedientes;
            Assert.False(activacion.NeedsActivation(out expedientes));

            for (; expedientes < max - 1; expedientes++) Alta.Paciente(medico);

            var propios = service.GetSearchList(medico.Id, 1).dt_paciente_search.Rows.Count;
            Assert.True(propios > 1);
            Assert.False(activacion.NeedsActivation(out expedientes));
            Alta.Paciente(medico);
            Assert.True(activacion.NeedsActivation(out expedientes));
            Assert.Equal(max, expedientes);
            Assert.Equal(1, service.GetSearchList(medico.Id, 1).dt_paciente_search.Rows.Count);
        }
    }
}
