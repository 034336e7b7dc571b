/*
 * Holds a patient's gynecological history: ages, dates, menstrual alterations, sexual history,
 * contraception and notes.
 */
using System;
using System.Collections.Generic;

namespace CV.Core.Entities {
    public class AntecedenteGinecologico {
        public AntecedenteGinecologico() {
            // ETS starts as an empty list, so entries can be added directly; assigning null
            // through the setter would undo that.
            ETS = new List<string>();
        }

        /// <summary>
        /// Nullable numbers and dates keep "not recorded" apart from zero or a default date. The
        /// Boolean flags have no such state and read false when unset.
        /// </summary>
        public int? Menarca { get; set; }
        public int? Menopausia { get; set; }
        public string FormulaMenstrual { get; set; }
        public DateTime? FUM { get; set; }
        public DateTime? FUC { get; set; }
        public string AlteracionDeFrecuencia { get; set; }
        public string AlteracionDeDuracion { get; set; }
        public string AlteracionDeCantidad { get; set; }
        public int? EdadInicioVidaSexual { get; set; }
        public int? NoDeParejas { get; set; }
        public Boolean Vaginitis { get; set; }

        /// <summary>
        /// Enfermedades de Transmisión Sexual
        /// </summary>
        public List<string> ETS { get; set; }
        public string Anticoncepcion { get; set; }
        public DateTime? AnticoncepcionInicio { get; set; }
        public DateTime? AnticoncepcionSuspension { get; set; }
        public string Observaciones { get; set; }
    }
}
