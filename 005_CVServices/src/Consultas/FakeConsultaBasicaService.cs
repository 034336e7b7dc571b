/*
 * Builds one in-memory Consulta filled with fixed sample values for a given paciente id, without
 * reading or writing any data source. Get sets the scalar fields to constants (mostly 100, ids 1,
 * IsDeleted 0) and every text field through GetSampleText. Each collection comes from a private
 * builder that returns a one-item list. The only state is _pacienteId, copied into both the
 * Consulta and its Enfermedad. Get, GetVacunas and GetEnfermedades each read DateTime.Today on
 * their own, so their dates agree only when all three reads fall on the same day.
 */
using System;
using System.Collections.Generic;
using CV.Core.Entities;
using CV.Core.Models;

namespace CV.Services.Consultas
{
    public class FakeConsultaBasicaService
    {
        /// <summary>
        /// Set once by the constructor and read by Get and GetEnfermedades, which is why
        /// GetEnfermedades is an instance method while the other builders are static.
        /// </summary>
        private readonly int _pacienteId;

        /// <summary>
        /// Any int is accepted unchanged, including zero or negative values, and it appears as
        /// PacienteId in the result.
        /// </summary>
        public FakeConsultaBasicaService(int pacienteId)
        {
            _pacienteId = pacienteId;
        }

        /// <summary>
        /// Returns a new object graph on each call; nothing is cached, so callers may modify the
        /// result freely.
        /// </summary>
        public Consulta Get()
        {
            // Read once and passed to GetLaboratorios, GetMedicamentos and GetParametros, so those
            // children share the Consulta's creation and consulta date.
            DateTime date = DateTime.Today;
            // Id is 1 here and every builder hard-codes ConsultaId = 1, so changing this Id
            // requires changing those builders to keep the children linked.
            Consulta consulta = new Consulta
            {
                AparatosYSistemas = GetSampleText("Aparatos y sistemas"),
                Diagnostico = GetSampleText("Diagnostico"),
                Enfermedades = GetEnfermedades(),
                EstudiosDeLaboratorio = GetSampleText("EstudiosDeLaboratorio"),
                EstudiosLaboratorioResultados = GetSampleText("EstudiosLaboratorioResultados"),
                ExploracionFisica = GetSampleText("ExploracionFisica"),
                FechaDeCreacion = date,
                FechaDeConsulta = date,
                FrecuenciaCardiaca = 100,
                FrecuenciaRespiratoria = 100,
                Id = 1,
                IsDeleted = 0,
                Laboratorios = GetLaboratorios(date),
                Medicamentos = GetMedicamentos(date),
                MedicoId = 1,
                MotivoConsulta = GetSampleText("MotivoConsulta"),
                Notas = GetSampleText("Notas"),
                Observaciones = GetSampleText("Observaciones"),
                Oximetria = 100,
                Imc = 25,
                DiagnosticoImc = GetSampleText("DiagnosticoImc"),
                PacienteId = _pacienteId,
                Parametros = GetParametros(date),
                Peso = 100,
                PesoIdeal = 100,
                PesoRegular = 100,
                PresionDiastolica = 100,
                PresionSistolica = 100,
                Pulso = 100,
                Sintomas = GetSampleText("Sintomas"),
                Somatometria = GetSampleText("Somatometria"),
                SplitRecetas = true,
                Talla = 100,
                Temperatura = 100,
                Terapeutica = GetTerapeutica(),
                Tratamiento =  GetSampleText("Tratamiento"),
                Vacunas = GetVacunas()
            };
            return consulta;
        }

        /// <summary>
        /// Reads its own DateTime.Today instead of taking Get's date as a parameter. The Vacuna
        /// notes and description reuse the "Diagnostico" label.
        /// </summary>
        private static IList<ConsultaVacuna> GetVacunas()
        {
            DateTime date = DateTime.Today;
            List<ConsultaVacuna> vacunas = new List<ConsultaVacuna>();
            vacunas.Add(new ConsultaVacuna
            {
                ConsultaId = 1,
                FechaDeCreacion = date,
                Id = 1,
                IsDeleted = 0,
                Notas = GetSampleText("Diagnostico"),
                Vacuna = new Vacuna
                {
                    Descripcion = GetSampleText("Diagnostico"),
                    FechaDeCreacion = date,
                    Id = 1,
                    IsDeleted = 0,
                    Notas = GetSampleText("Diagnostico")
                }
            });
            return vacunas;
        }

        /// <summary>
        /// Only index 0 of the TerapeuticaModel indexer is set; every other entry keeps whatever
        /// the type gives by default.
        /// </summary>
        private static TerapeuticaModel GetTerapeutica()
        {
            TerapeuticaModel terapeutica = new TerapeuticaModel()
            {
                [0] = GetSampleText("Diagnostico")
            };

            return terapeutica;
        }

        /// <summary>
        /// The ConsultaParametro and its nested Parametro both have Id 1. The nested Parametro also
        /// sets ParametroId = 1.
        /// </summary>
        private static IList<ConsultaParametro> GetParametros(DateTime fecha)
        {
            List<ConsultaParametro> parametros = new List<ConsultaParametro>();
            parametros.Add(new ConsultaParametro
            {
                ConsultaId = 1,
                FechaDeCreacion = fecha,
                Id = 1,
                IsDeleted = 0,
                OParametro = new Parametro
                {
                    FechaDeCreacion = fecha,
                    Id = 1,
                    IsDeleted = 0,
                    Nombre = GetSampleText("Diagnostico"),
                    ParametroId = 1
                },   
                ParametroValue = GetSampleText("Diagnostico")
            });
            return parametros;
        }

        /// <summary>
        /// Dosis, DosisRecomendada, the names, Presentacion and Observaciones all use the
        /// "Diagnostico" sample text, so only the field itself tells them apart.
        /// </summary>
        private static  IList<ConsultaMedicamento> GetMedicamentos(DateTime fecha)
        {
            List<ConsultaMedicamento> medicamentos = new List<ConsultaMedicamento>();
            medicamentos.Add(new ConsultaMedicamento
            {
                ConsultaId = 1,
                Dosis = GetSampleText("Diagnostico"),
                FechaDeCreacion = fecha,
                Id = 1,
                IsDeleted = 0,
                Medicamento = new Medicamento
                {
                    DosisRecomendada = GetSampleText("Diagnostico"),
                    FechaDeCreacion = fecha,
                    Id = 1,
                    IsDeleted = 0,
                    MedicamentoNombre = GetSampleText("Diagnostico"),
                    NombreComercial = GetSampleText("Diagnostico"),
                    Presentacion = GetSampleText("Diagnostico")
                },
                Observaciones = GetSampleText("Diagnostico")
            });
            return medicamentos;
        }

        /// <summary>
        /// The single ConsultaLaboratorio and its nested Laboratorio share the date passed in from
        /// Get.
        /// </summary>
        private static IList<ConsultaLaboratorio> GetLaboratorios(DateTime fecha)
        {
            List<ConsultaLaboratorio> laboratorios = new List<ConsultaLaboratorio>();
            laboratorios.Add(new ConsultaLaboratorio
            {
                ConsultaId = 1,
                FechaDeCreacion = fecha,
                Id = 1,
                IsDeleted = 0,
                Laboratorio = new Laboratorio
                {
                    Descripcion = GetSampleText("Diagnostico"),
                    FechaDeCreacion = fecha,
                    Id = 1,
                    IsDeleted = 0,
                    Notas = GetSampleText("Diagnostico")
                },
                Notas = GetSampleText("Diagnostico")
            });
            return laboratorios;
        }

        /// <summary>
        /// Cie and CieCategoria get literal placeholder strings instead of GetSampleText. Every
        /// boolean flag is true and all treatment dates equal today, so Curada, InicioTratamiento
        /// and FinalTratamiento are the same date.
        /// </summary>
        private IList<Enfermedad> GetEnfermedades()
        {
            DateTime date = DateTime.Today;
            List<Enfermedad> enfermedades = new List<Enfermedad> {
                new Enfermedad
                {
                    Activa = true,
                    AdvEmbarazo = true,
                    Alergica = true,
                    Cie = new Cie
                    {
                        Codigo = "Codigo",
                        Descripcion = "Descripton",
                        FechaDeCreacion = date
                    },
                    ConsultaId = 1,
                    Curada = date,
                    Codigo = GetSampleText("Codigo"),
                    DescTratamiento =  GetSampleText("Tratamiento"),
                    EdadDiagnostico = 20,
                    CieCategoria = new CieCategoria
                    {
                        Categoria = "Categoria",
                        FechaDeCreacion = date
                    },
                    EnTratamiento = true,
                    Estado = GetSampleText("Tratamiento"),
                    FechaDeCreacion = date,
                    FechaDeDiagnostico = date,
                    FinalTratamiento = date,
                    Id = 1,
                    Infecciosa = true,
                    InicioTratamiento = date,
                    IsDeleted = 0,
                    Notas = GetSampleText("Tratamiento"),
                    Observaciones = GetSampleText("Tratamiento"),
                    PacienteId = _pacienteId,
                    SemanaEmbarazo = 6,
                    Severidad = GetSampleText("Tratamiento"),
                    TipoDeAlergia = GetSampleText("Tratamiento")
                }
            };
            
            return enfermedades;
        }

        /// <summary>
        /// Example: GetSampleText("Notas") returns "Texto de ejemplo contenido en el campo
        /// 'Notas'." A null argument is formatted as an empty string, giving "''".
        /// </summary>
        private static string GetSampleText(string text)
        {
            return string.Format("Texto de ejemplo contenido en el campo '{0}'.", text);
        }
    }
}
