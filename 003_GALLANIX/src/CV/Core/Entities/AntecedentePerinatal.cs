/*
 * Holds perinatal history: birth details, newborn measurements and scores, complications,
 * anesthesia and neonatal problem flags.
 */
using System;

namespace CV.Core.Entities {
    public class AntecedentePerinatal  {

        public string Nacimiento { get; set; }

        public int? NoGestacion { get; set; }

        public int? EdadGestacional { get; set; }

        public string UbicacionParto { get; set; }

        /// <summary>
        /// Measurements use decimal? and scores use int?, so an unrecorded value is null rather
        /// than 0. No unit or range is checked here.
        /// </summary>
        public decimal? PesoAlNacer { get; set; }

        public decimal? TallaAlNacer { get; set; }

        public decimal? PerimetroCefalico { get; set; }

        public decimal? PerimetroToracico { get; set; }

        public decimal? PerimetroAbdominal { get; set; }

        public int? Apgar { get; set; }

        public int? SilvermanAnderson { get; set; }

        public int? Ballard { get; set; }

        public int? Capurro { get; set; }

        public string Complicaciones { get; set; }

        public Boolean Anestesia { get; set; }

        public string RazonAnestesia { get; set; }

        /// <summary>
        /// HoraNacimiento is a DateTime?, so it carries a date part as well as the time.
        /// </summary>
        public DateTime? HoraNacimiento { get; set; }

        public Boolean ApneaNeonatal { get; set; }

        public Boolean Convulsiones { get; set; }

        public Boolean Ictericia { get; set; }

        public Boolean Cianosis { get; set; }

        public Boolean Hemorragias { get; set; }

        public string Observaciones { get; set; }

    }
}
