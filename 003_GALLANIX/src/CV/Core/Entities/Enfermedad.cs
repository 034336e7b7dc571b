/*
 * A health problem recorded for a patient in a consultation, with severity, state, allergy,
 * pregnancy and treatment details, optionally tied to a code entry and its category.
 */
using System;


namespace CV.Core.Entities {
    /// <summary>
    /// Problemas de Salud
    /// </summary>
    public class Enfermedad: BaseEntity {
        public int ConsultaId { get; set; }
        public int PacienteId { get; set; }
        public string Severidad { get; set; }
        public string Estado { get; set; }
        public Boolean Infecciosa { get; set; }
        public Boolean Activa { get; set; }
        public string Observaciones { get; set; }
        public DateTime FechaDeDiagnostico { get; set; }
        /// <summary>
        /// Curada and the treatment dates are plain DateTime, so an unknown date reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Curada { get; set; }
        public int EdadDiagnostico { get; set; }
        public Boolean Alergica { get; set; }
        public string TipoDeAlergia { get; set; }
        public Boolean AdvEmbarazo { get; set; }
        public int SemanaEmbarazo { get; set; }
        public Boolean EnTratamiento { get; set; }
        public string DescTratamiento { get; set; }
        public DateTime InicioTratamiento { get; set; }
        public DateTime FinalTratamiento { get; set; }
        public string Codigo { get; set; }
        public string Notas { get; set; }

        /// <summary>
        /// Cie and CieCategoria are not created by any constructor here, so they stay null until
        /// assigned.
        /// </summary>
        public Cie Cie { get; set; }
        public CieCategoria CieCategoria { get; set; }
    }
}
