/*
 * Records one consultation of a patient with a physician: vital signs, clinical text fields,
 * prescriptions and related child lists. The constructor creates every child list and an empty
 * TerapeuticaModel, so a new instance can be filled without null checks. TerapeuticaResumen builds
 * a text block from the prescription slots of Terapeutica. It reads either one slot or all of
 * them, depending on SplitRecetas.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CV.Core.Models;

namespace CV.Core.Entities {
    public class Consulta : BaseEntity {
        public int PacienteId { get; set; }
        public int MedicoId { get; set; }
        public DateTime FechaDeConsulta { get; set; }
        public string MotivoConsulta { get; set; }
        public decimal Peso { get; set; }
        /// <summary>
        /// Peso calculado por Stevens 
        /// </summary>
        public decimal PesoIdeal { get; set; }
        /// <summary>
        /// Peso Normal del paciente para su Talla
        /// </summary>
        public decimal PesoRegular { get; set; }
        public decimal Talla { get; set; }
        public int PresionSistolica { get; set; }
        public int PresionDiastolica { get; set; }
        public int Pulso { get; set; }
        public decimal Temperatura { get; set; }
        public int FrecuenciaRespiratoria { get; set; }
        public int FrecuenciaCardiaca { get; set; }
        public string Somatometria { get; set; }
        public string Sintomas { get; set; }
        public string EstudiosDeLaboratorio { get; set; }
        public string Diagnostico { get; set; }
        public string AparatosYSistemas { get; set; }
        public string ExploracionFisica { get; set; }
        /// <summary>
        /// Receta
        /// </summary>
        public TerapeuticaModel Terapeutica { get; set; }
        public string Observaciones { get; set; }
        /// <summary>
        /// Notas no se muestran en reportes son privadas
        /// </summary>
        public string Notas { get; set; }
        public IList<ConsultaMedicamento> Medicamentos { get; set; }
        public IList<ConsultaLaboratorio> Laboratorios { get; set; }
        public IList<ConsultaParametro> Parametros { get; set; }
        public IList<ConsultaVacuna> Vacunas { get; set; }
        public IList<Enfermedad> Enfermedades { get; set; }
        public IList<Fotografia> Fotografias { get; set; }
        public IList<Ledger> Ledgers { get; set; }
        public int Cv3ConsultaId { get; set; }
        /// <summary>
        /// Tratamiento
        /// </summary>
        public string Tratamiento { get; set; }
        /// <summary>
        /// Oximetria (OX)
        /// </summary>
        public decimal Oximetria { get; set; }
        /// <summary>
        /// Terapeutica Resumen
        /// </summary>
        public string TerapeuticaResumen {
            get {
                // Without SplitRecetas, only the first prescription slot goes into the summary,
                // even if other slots hold text.
                var max = 1;
                if(SplitRecetas) {
                    // MaxValue is the length of the model's array, which is five as built by
                    // TerapeuticaModel, so every slot is read. Terapeutica must not be null here,
                    // or this line throws.
                    max = Terapeutica.MaxValue;
                }
                StringBuilder sb= new StringBuilder();
                // Each slot adds one line, and a null or empty slot still adds a blank line.
                // Example: with splitting on and only slots 0 and 2 filled, the result is text,
                // blank, text, blank, blank.
                for (int i = 0; i < max; i++) {
                    sb.AppendLine(Terapeutica[i]);
                }

                return sb.ToString();
            }
        }
        /// <summary>
        /// Read by TerapeuticaResumen, which recomputes the summary on every read and does not
        /// cache it.
        /// </summary>
        public bool SplitRecetas { get; set; }
        public string EstudiosLaboratorioResultados { get; set; }
        public string TipoDeConsulta { get; set; }
        public decimal Imc { get; set; }
        public string DiagnosticoImc { get; set; }

        public Consulta() {
            Medicamentos = new List<ConsultaMedicamento>();
            Laboratorios = new List<ConsultaLaboratorio>();
            Parametros = new List<ConsultaParametro>();
            Vacunas = new List<ConsultaVacuna>();
            Ledgers = new List<Ledger>();
            Fotografias = new List<Fotografia>();
            Enfermedades = new List<Enfermedad>();
            Terapeutica = new TerapeuticaModel();
        }
    }
}
