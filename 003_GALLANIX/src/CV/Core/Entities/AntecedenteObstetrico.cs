/*
 * Holds obstetric history: expected delivery date, pregnancy and birth counts, risk flags,
 * prenatal care and notes.
 */
using System;

namespace CV.Core.Entities {
    public class AntecedenteObstetrico {

        public DateTime? FPP { get; set; }
        /// <summary>
        /// Counts are nullable, so a blank field stays null instead of 0. Nothing here checks that
        /// Partos, Cesarias and Abortos add up to Gestaciones, or that any count is non-negative.
        /// </summary>
        public int? Gestaciones { get; set; }
        public int? Abortos { get; set; }
        public int? Partos { get; set; }
        public int? Cesarias { get; set; }
        public int? NacidosVivos { get; set; }
        public int? NacidosMuertos { get; set; }
        public int? Viven { get; set; }
        public int? Muertos1raSemana { get; set; }
        public int? MuertosDespues1raSemana { get; set; }
        public Boolean Intergenesia { get; set; }
        public Boolean PartoPrematuro { get; set; }
        public Boolean Malformaciones { get; set; }
        public Boolean Isoinmunizacion { get; set; }
        public Boolean AtencionPrenatal { get; set; }
        public int? NoConsultasPrenatales { get; set; }
        public string MedicacionGestacional { get; set; }
        public string ExamenesComplementarios { get; set; }
        public string Observaciones { get; set; }
    }
}
