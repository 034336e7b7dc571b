/*
 * Checks the report layer against data the constructor builds: a patient of the administrator
 * médico with today's consulta and a charge of 450 tied to it. The report data provider's queries
 * must each return a row for those records, a shipped report must read as a system report, and the
 * Gestión Diaria report must write a CSV holding the day's consulta. xUnit creates a new instance
 * for each test, so every test adds its own patient, consulta and charge to the shared database.
 */
using System;
using System.IO;
using System.Linq;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Data.DataProvider;
using CV.Services;
using CV.Services.Models.Reports;
using CV.Services.Reports;
using Xunit;

namespace CV.Tests.Data
{
    [Collection("Database")]
    public class ReporteTests
    {
        private readonly Medico _medico;
        private readonly Paciente _paciente;
        private readonly Consulta _consulta;

        /// <summary>
        /// A patient with today's consulta and a charge for it.
        /// </summary>
        public ReporteTests()
        {
            _medico = Alta.Medico();
            _paciente = Alta.Paciente(_medico);
            var consultaService = new ConsultaBasicaService();
            _consulta = consultaService.Get(new PacienteService().CreateConsulta(_medico.MedicoId, _paciente.Id));
            _consulta.MotivoConsulta = "Revisión";
            _consulta.Diagnostico = "Hipertensión arterial";
            consultaService.Save(_consulta);
            var concepto = Alta.Listado(Listado.CargoConcepto, Alta.Unico("Consulta "));
            // ConsultaId ties the charge to the consulta; the Gestión Diaria test expects the 450
            // amount in the same CSV as that consulta.
            var cargo = new Ledger { PacienteId = _paciente.Id, ConsultaId = _consulta.Id, ConceptoId = Alta.Listado(Listado.CargoTipo, Alta.Unico("Consulta ")), Fecha = DateTime.Today, Debito = 450m, Observaciones = "Consulta" };
            cargo.CargoLineas.Add(new CargoLinea { NoLinea = 1, ConceptoId = concepto, BaseAmount = 450m, Total = 450m });
            new LedgerService().Save(cargo);
        }

        /// <summary>
        /// The report procedures behind the chart's printouts return the rows of the data made.
        /// </summary>
        [Fact]
        public void TheReportProceduresReturnTheRowsMade()
        {
            var reportes = new ReporteDataProvider();

            Assert.NotNull(Alta.Fila(reportes.ReportePacientes(_paciente.Id, _medico.Id).Tables["RP_PACIENTE"], "PACIENTEID", _paciente.Id));
            Assert.NotNull(Alta.Fila(reportes.GetConsulta(_consulta.Id).Tables["RP_CONSULTA"], "CONSULTAID", _consulta.Id));
            Assert.NotNull(Alta.Fila(reportes.GetConsultas(_paciente.Id).Tables["RP_CONSULTA"], "CONSULTAID", _consulta.Id));
            Assert.NotNull(Alta.Fila(reportes.ReporteHistoriaClinica(_paciente.Id).Tables["RP_PACIENTE_HISTORIA_CLINICA"], "PACIENTEID", _paciente.Id));
            Assert.NotNull(Alta.Fila(reportes.GetMedico(_medico.MedicoId).Tables["RP_MEDICO"], "MEDICOID", _medico.MedicoId));
            // The window from yesterday to tomorrow takes in today's charge whatever time part its
            // Fecha has; Single holds because this test's patient is new and has just the one
            // movement.
            var estado = reportes.ReporteEstadoDeCuenta(_paciente.Id, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1)).Tables["RP_CARGO_ESTADO"];
            Assert.Equal(450m, Convert.ToDecimal(Assert.Single(estado.Rows.Cast<System.Data.DataRow>())["DEBITO"]));
        }

        /// <summary>
        /// A report shipped as a system report reads back as one, and not as deleted.
        /// </summary>
        [Fact]
        public void ASystemReportReadsAsSystemReport()
        {
            // Report id 1 is read from the data that the schema script loads into the fresh
            // database.
            var reporte = new ReporteDataProvider().Get(1);

            // IsDeleted is compared with 0, so it is held as a number, not a bool.
            Assert.Equal((true, 0), (reporte.ReporteDeSistema, reporte.IsDeleted));
        }

        /// <summary>
        /// The Gestión Diaria report writes a CSV file with the day's consulta and its charge.
        /// </summary>
        [Fact]
        public void TheGestionDiariaReportWritesTheDaysConsultas()
        {
            var service = new DynamicReportService(_medico.Id);
            // The category must hold exactly one report for this médico, or Assert.Single fails.
            var reporte = Assert.Single(service.GetByCategoriaId(100));
            var salida = Path.Combine(Path.GetTempPath(), Alta.Unico("gestion") + ".csv");
            string archivo = null;
            // BeforeOutput lets the caller set the output path, here a unique temporary name;
            // AfterOutput reports the file actually written, which must be that same path.
            service.BeforeOutput += (s, e) => e.OutputPath = salida;
            service.AfterOutput += (s, e) => archivo = e.OutputFile;

            service.RunReport(new RunReportRequest(reporte.Id, _medico.Id, _medico.MedicoId) { StartDate = DateTime.Today, EndDate = DateTime.Today });

            Assert.Equal(salida, archivo);
            var csv = File.ReadAllText(archivo);
            // The file is deleted before the content checks, so a failing assertion leaves nothing
            // behind in the temporary folder.
            File.Delete(archivo);
            Assert.Contains(_paciente.ExpedienteNo, csv);
            Assert.Contains("Hipertensión arterial", csv);
            // The amount is matched as a substring, so any number format that contains 450 passes.
            Assert.Contains("450", csv);
        }
    }
}
