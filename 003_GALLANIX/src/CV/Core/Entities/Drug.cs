/*
 * A substance record for a patient, with category, toxicity, dependence and other names as text.
 * StartDate and EndDate are non-nullable, so unset dates read as DateTime.MinValue.
 */
using System;

namespace CV.Core.Entities {
    public class Drug : BaseEntity {
        public int PacienteId { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public string Toxiticy { get; set; }
        public string Dependence { get; set; }
        public string OtherNames { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Descripción
        /// </summary>
        public string Observaciones { get; set; }
    }
}
