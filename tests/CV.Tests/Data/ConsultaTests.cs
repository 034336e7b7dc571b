/*
 * Drives a consulta and a patient's ledger through the program's services and reads them back. The
 * first test opens a consulta with PacienteService.CreateConsulta, fills and saves it, then
 * attaches a parameter value, a CIE-coded enfermedad, a medicamento and a laboratorio study
 * through their own services before reading everything back from ConsultaBasicaService. The second
 * posts a charge with one IVA line and two payments, removes one payment, and checks the balance
 * and the lookups behind each movement. Both use the médico and patients that Alta makes on the
 * shared test database.
 */
using System;
using System.Linq;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Services;
using Xunit;

namespace CV.Tests.Data
{
    [Collection("Database")]
    public class ConsultaTests
    {
        /// <summary>
        /// A consulta opened from the chart is saved with its vital signs, a parameter value, an
        /// enfermedad, a medicamento and a laboratorio study, and reads back with all of them.
        /// </summary>
        [Fact]
        public void AConsultaIsSavedWithItsDetailAndReadBack()
        {
            var medico = Alta.Medico();
            var paciente = Alta.Paciente(medico);
            var consultaService = new ConsultaBasicaService();
            // The value CreateConsulta returns is passed to Get, which gives the entity that is
            // filled in and saved here.
            var consulta = consultaService.Get(new PacienteService().CreateConsulta(medico.MedicoId, paciente.Id));
            consulta.MotivoConsulta = "Dolor de garganta";
            consulta.Diagnostico = "Faringitis aguda";
            consulta.Peso = 70.5m;
            consulta.Temperatura = 38.2m;
            consulta.PresionSistolica = 120;
            consulta.PresionDiastolica = 80;
            consulta.Terapeutica[0] = "Paracetamol 500 mg cada 8 horas";
            consultaService.Save(consulta);

            // The parameter has to exist in the Parametro lookup list first; ParametroService.Get
            // then loads it by the id Alta.Listado returns.
            var glucosa = new ParametroService().Get(Alta.Listado(Listado.Parametro, "Glucosa"));
            new ConsultaParametroService().Save(new ConsultaParametro { ConsultaId = consulta.Id, OParametro = glucosa, ParametroValue = "95 mg/dl" });
            // Save returns the stored entity, and that return value is what the enfermedad refers
            // to; the medicamento and laboratorio below are passed on the same way.
            var cie = new CieService().Save(new Cie { CieId = "J02", Codigo = "J02", Descripcion = "Faringitis aguda" });
            new EnfermedadService().Save(new Enfermedad { ConsultaId = consulta.Id, PacienteId = paciente.Id, Cie = cie, Severidad = "Leve", Estado = "Agudo" });
            var medicamento = new MedicamentoService().Save(new Medicamento { MedicamentoNombre = "Paracetamol", Presentacion = "Tabletas 500 mg" });
            new ConsultaMedicamentoService().Save(new ConsultaMedicamento { ConsultaId = consulta.Id, Medicamento = medicamento, Dosis = "1 cada 8 horas" });
            var laboratorio = new LaboratorioService().Save(new Laboratorio { Descripcion = "Exudado faríngeo", Notas = string.Empty });
            new ConsultaLaboratorioService().Save(new ConsultaLaboratorio { ConsultaId = consulta.Id, Laboratorio = laboratorio, Notas = "Urgente" });

            var leida = consultaService.Get(consulta.Id);
            Assert.Equal(paciente.Id, leida.PacienteId);
            // Only the date part is compared, so a time of day in FechaDeConsulta does not fail
            // the check.
            Assert.Equal(DateTime.Today, leida.FechaDeConsulta.Date);
            Assert.Equal("Dolor de garganta", leida.MotivoConsulta);
            Assert.Equal(70.5m, leida.Peso);
            Assert.Equal(38.2m, leida.Temperatura);
            Assert.Equal(120, leida.PresionSistolica);
            Assert.Equal("Paracetamol 500 mg cada 8 horas", leida.Terapeutica[0]);
            // Assert.Single proves each detail list holds exactly the one row added, so a
            // duplicate save would fail here.
            var parametro = Assert.Single(leida.Parametros);
            Assert.Equal(("Glucosa", "95 mg/dl"), (parametro.OParametro.Nombre, parametro.ParametroValue));
            // Enfermedades are not read from the loaded consulta but through their own query by
            // consulta id.
            var enfermedad = Assert.Single(consultaService.GetEnfermedades(consulta.Id));
            Assert.Equal(("J02", "Faringitis aguda", "Leve"), (enfermedad.Cie.CieId, enfermedad.Cie.Descripcion, enfermedad.Severidad));
            var receta = Assert.Single(leida.Medicamentos);
            Assert.Equal(("Paracetamol", "1 cada 8 horas"), (receta.Medicamento.MedicamentoNombre, receta.Dosis));
            var estudio = Assert.Single(leida.Laboratorios);
            Assert.Equal(("Exudado faríngeo", "Urgente"), (estudio.Laboratorio.Descripcion, estudio.Notas));
            var lista = consultaService.GetConsultaList(paciente.Id, medico.MedicoId, 0).Tables[0];
            Assert.Equal("Dolor de garganta", Alta.Fila(lista, "CONSULTAID", consulta.Id)["MOTIVOCONSULTA"]);
        }

        /// <summary>
        /// Charges (of a type, with their concepto on the IVA line) and payments go to the patient's
        /// ledger; the balance is payments minus charges, as the chart's Estado de cuenta shows it,
        /// and a removed movement leaves it.
        /// </summary>
        [Fact]
        public void ChargesAndPaymentsGiveTheBalance()
        {
            var paciente = Alta.Paciente(Alta.Medico());
            var tipo = Alta.Listado(Listado.CargoTipo, Alta.Unico("Consulta "));
            var concepto = Alta.Listado(Listado.CargoConcepto, Alta.Unico("Consulta general "));
            var efectivo = Alta.Listado(Listado.FormaDePago, Alta.Unico("Efectivo "));
            var service = new LedgerService();
            // The charge's ConceptoId takes the CargoTipo entry while its line's ConceptoId takes
            // the CargoConcepto entry; the end of the test reads them back through
            // GetCargoCategoria and GetCargoConcepto respectively.
            var cargo = new Ledger { PacienteId = paciente.Id, ConceptoId = tipo, Fecha = DateTime.Today, Debito = 580m, Observaciones = "Consulta" };
            // The line's amounts are given, not computed: 500 base at 16 percent IVA is 80, total
            // 580, equal to the ledger's Debito.
            cargo.CargoLineas.Add(new CargoLinea { NoLinea = 1, ConceptoId = concepto, BaseAmount = 500m, IvaPercent = 16m, IvaAmount = 80m, Total = 580m });
            service.Save(cargo);
            service.Save(new Ledger { PacienteId = paciente.Id, FormaPagoId = efectivo, Fecha = DateTime.Today, Credito = 300m, Observaciones = "Abono" });
            // Save returns the stored ledger, which is what Remove is given to drop this extra
            // payment of 50.
            var pagoDeMas = service.Save(new Ledger { PacienteId = paciente.Id, FormaPagoId = efectivo, Fecha = DateTime.Today, Credito = 50m, Observaciones = "Error" });
            service.Remove(pagoDeMas);

            var movimientos = service.GetByPacienteId(paciente.Id);
            // With the 50 removed, credits of 300 minus debits of 580 give -280, an amount the
            // patient owes.
            Assert.Equal(-280m, movimientos.Sum(x => x.Credito) - movimientos.Sum(x => x.Debito));
            var leido = movimientos.Single(x => x.Debito > 0);
            Assert.Equal(DateTime.Today, leido.Fecha.Date);
            Assert.Equal(tipo, service.GetCargoCategoria(leido.ConceptoId).Id);
            // Single on the credits fails if the removed payment of 50 is still listed.
            Assert.Equal(efectivo, service.GetFormaDePago(movimientos.Single(x => x.Credito > 0).FormaPagoId).Id);
            // The charge's lines are fetched from the data provider by the id of the ledger read
            // back.
            var linea = Assert.Single(new CV.Data.DataProvider.CargoLineaDataProvider().GetByLedgerId(leido.Id));
            Assert.Equal((concepto, 580m), (service.GetCargoConcepto(linea.ConceptoId).Id, linea.Total));
        }
    }
}
