/*
 * Builds a RecetaModel, the text-only data behind a printed prescription, from a Consulta. Get
 * loads the clinic with Id 1, the consultation's doctor (deleted ones included) and its patient
 * through three services created in the constructor. It then passes each entity to a static
 * mapper. The mappers turn numbers and dates into display strings. StringFormat gives an empty
 * string for null or blank values, so missing measurements print as nothing. The folio joins the
 * two-digit year with a zero-padded consultation id.
 */
using CV.Core.Entities;
using CV.Services.Receta.Models;
using System.Linq;
using AntecedentesModel = CV.Services.Receta.Models.AntecedentesModel;

namespace CV.Services.Receta
{
    public class RecetaService : IRecetaService
    {
        private readonly ConsultorioService _consultorioService;
        private readonly MedicoService _medicoService;
        private readonly PacienteService _pacienteService;

        public RecetaService()
        {
            _consultorioService = new ConsultorioService();
            _medicoService = new MedicoService();
            _pacienteService = new PacienteService();
        }

        /// <summary>
        /// This is an explicit implementation, so it can be called only through an IRecetaService
        /// reference. A doctor that is not found is replaced by an empty Medico so its mapper still
        /// runs.
        /// </summary>
        RecetaModel IRecetaService.Get(Consulta consulta, Usuario usuario, string terapeutica)
        {
            // The clinic data always comes from record 1, whatever the consultation.
            var consultorio = _consultorioService.Get(1);
            var medico = _medicoService.Get(consulta.MedicoId, true);

            if (medico == null)
                medico = new Medico();

            var paciente = _pacienteService.Get(consulta.PacienteId);

            // FechaConsulta runs twice, once for the header date and once inside the consultation
            // section, and gives the same string both times.
            var recetaModel = new RecetaModel()
            {
                Folio = Folio(consulta),
                Fecha = FechaConsulta(consulta),
                Paciente = GetPacienteInfo(paciente),
                Consultorio = GetConsultorioInfo(consultorio),
                Medico = GetMedicoInfo(medico),
                Consulta = GetConsultaInfo(consulta, paciente, terapeutica)
            };
            return recetaModel;
        }

        /// <summary>
        /// Reads the perinatal perimeters through HistoriaBasica, Antecedentes and Perinatales, so
        /// the patient must arrive with that whole chain loaded.
        /// </summary>
        private static ConsultaModel GetConsultaInfo(Consulta consulta, Paciente paciente, string terapeutica)
        {
            var perimetroAbdominal = paciente.HistoriaBasica.Antecedentes.Perinatales.PerimetroAbdominal;
            var perimetroCefalico = paciente.HistoriaBasica.Antecedentes.Perinatales.PerimetroCefalico;
            var perimetroToracico = paciente.HistoriaBasica.Antecedentes.Perinatales.PerimetroToracico;

            var listaMedicamentos = GetMedicamentos(consulta.Medicamentos);
            return new ConsultaModel
            {
                Antecedentes = GetAntecedentes(perimetroAbdominal, perimetroCefalico, perimetroToracico),
                Diagnostico = consulta.Diagnostico,
                EstudiosSolicitados = consulta.EstudiosDeLaboratorio,
                EstudiosResultados = consulta.EstudiosLaboratorioResultados,
                Medicamentos = listaMedicamentos,
                Medidas = GetMedidas(consulta),
                Fecha = FechaConsulta(consulta),
                MotivoDeConsulta = consulta.MotivoConsulta,
                Sintomas = consulta.Sintomas,
                Terapeutica = terapeutica,
                Tratamiento = consulta.Tratamiento
            };
        }

        private static MedidasModel GetMedidas(Consulta consulta)
        {
            // Combines the systolic and diastolic values before adding units: 120 and 80 give
            // "120/80", which becomes "120/80 mmHg" below.
            var presionArterial = string.Format("{0}/{1}", consulta.PresionSistolica, consulta.PresionDiastolica);

            return new MedidasModel
            {
                FrecuenciaCardiaca = StringFormat("{0} x minuto", consulta.FrecuenciaCardiaca),
                FrecuenciaRespiratoria = StringFormat("{0} x minuto", consulta.FrecuenciaRespiratoria),
                Oximetria = StringFormat("{0} %", consulta.Oximetria),
                Peso = StringFormat("{0} kg", consulta.Peso),
                PresionArterial = StringFormat("{0} mmHg", presionArterial),
                Talla = StringFormat("{0} cm", consulta.Talla),
                Temperatura = StringFormat("{0} °c", consulta.Temperatura),
                IMC = StringFormat("{0}", consulta.Imc),
                DiagnosticoIMC = StringFormat("{0}", consulta.DiagnosticoImc)
            };
        }

        /// <summary>
        /// The perimeters are nullable: a null one yields "", and 34.5 yields "34.5 cm".
        /// </summary>
        private static AntecedentesModel GetAntecedentes(decimal? perimetroAbdominal, decimal? perimetroCefalico, decimal? perimetroToracico)
        {
            return new AntecedentesModel
            {
                Perinatales = new AntecedentesPerinatalesModel
                {
                    PerimetroAbdominal = StringFormat("{0} cm", perimetroAbdominal),
                    PerimetroCefalico = StringFormat("{0} cm", perimetroCefalico),
                    PerimetroToracico = StringFormat("{0} cm", perimetroToracico)
                }
            };
        }

        /// <summary>
        /// An empty input returns an empty List. Otherwise a lazy Select is returned, so each
        /// item's Medicamento is read only when the sequence is enumerated, and again on every
        /// enumeration.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<MedicamentoModel> GetMedicamentos(System.Collections.Generic.IList<ConsultaMedicamento> medicamentos)
        {
            if (!medicamentos.Any()) return new System.Collections.Generic.List<MedicamentoModel>();

            return medicamentos.Select(x => new MedicamentoModel
            {
                Dosis = x.Dosis,
                Nombre = x.Medicamento.MedicamentoNombre
            });
        }

        /// <summary>
        /// A field-by-field copy, in which NombreApellidos supplies the ready full name.
        /// </summary>
        private static MedicoModel GetMedicoInfo(Medico medico)
        {
            return new MedicoModel
            {
                Nombre = medico.Nombre,
                Apellido = medico.Apellido,
                SegundoApellido = medico.SegundoApellido,
                SegundoNombre = medico.SegundoNombre,
                NombreCompleto = medico.NombreApellidos,
                Especialidad = medico.Especialidad,
                CedulaProfesional = medico.CedulaProfesional,
                Email = medico.Email
            };
        }

        /// <summary>
        /// Direccion1 fills the single address field, and Nombre and Descripcion go to Empresa and
        /// EmpresaExtra.
        /// </summary>
        private static ConsultorioModel GetConsultorioInfo(Consultorio consultorio)
        {
            return new ConsultorioModel
            {
                Logo = consultorio.Logo,
                Ciudad = consultorio.Ciudad,
                CodigoPostal = consultorio.CodigoPostal,
                Colonia = consultorio.Colonia,
                Direccion = consultorio.Direccion1,
                Empresa = consultorio.Nombre,
                EmpresaExtra = consultorio.Descripcion,
                Estado = consultorio.Estado,
                Telefono1 = consultorio.Telefono1,
                Telefono2 = consultorio.Telefono2,
                Telefono3 = consultorio.Telefono3
            };
        }

        private static PacienteModel GetPacienteInfo(Paciente paciente)
        {
            // DateHelper localizes the birth date; a null or empty result becomes string.Empty, so
            // this field never holds null.
            var fechaNacimiento = CV.Data.Extensions.DateHelper.ToRealLocalizeShortDate(paciente.FechaDeNacimiento);
            var fNac = string.IsNullOrEmpty(fechaNacimiento) ? string.Empty : fechaNacimiento;

            return new PacienteModel
            {
                Edad = paciente.Edad,
                ApellidoMaterno = paciente.SegundoApellido,
                ApellidoPaterno = paciente.Apellido,
                Nombre = paciente.Nombre,
                NombreCompleto = paciente.PacienteFullName,
                SegundoNombre = paciente.SegundoNombre,
                Sexo = paciente.Genero,
                Titulo = paciente.Titulo,
                FechaDeNacimiento = fNac
            };
        }

        /// <summary>
        /// Returns "" for a null argument or one whose ToString is blank. Otherwise it applies the
        /// pattern: ("{0} kg", 70) gives "70 kg".
        /// </summary>
        private static string StringFormat(string s, object arg)
        {
            if (arg == null) return string.Empty;

            try
            {
                return string.IsNullOrWhiteSpace(arg.ToString()) ? string.Empty : string.Format(s, arg);
            }
            catch
            {
                return string.Format(s, arg);
            }
        }

        /// <summary>
        /// Returns the localized short date of the consultation, or "" when DateHelper yields null
        /// or empty.
        /// </summary>
        private static string FechaConsulta(Consulta consulta)
        {
            var fechaDeConsulta = CV.Data.Extensions.DateHelper.ToRealLocalizeShortDate(consulta.FechaDeConsulta);
            return !string.IsNullOrEmpty(fechaDeConsulta) ? fechaDeConsulta : string.Empty;
        }

        /// <summary>
        /// Joins the two-digit year and the Id padded to six digits: with yy of 24 and Id 1234 this
        /// gives "24-001234". Ids above 999999 print all their digits.
        /// </summary>
        private static string Folio(Consulta consulta)
        {
            var year = consulta.FechaDeConsulta.ToString("yy");
            var id = consulta.Id.ToString("D6");
            return string.Format("{0}-{1}", year, id);
        }
    }
}
