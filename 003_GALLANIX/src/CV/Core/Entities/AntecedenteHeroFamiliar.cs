/*
 * Lists hereditary family illnesses as disease and relative pairs, plus notes. The list starts
 * empty.
 */
using System.Collections.Generic;

namespace CV.Core.Entities {
    public class AntecedenteHeroFamiliar  {

        public AntecedenteHeroFamiliar() {
            Enfermedades = new List<EnfermedadHeredoFamiliar>();
        }
        public List<EnfermedadHeredoFamiliar> Enfermedades { get; set; }

        public string Observaciones { get; set; }
    }
}
