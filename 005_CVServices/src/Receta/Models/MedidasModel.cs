/*
 * Vital signs and body measurements for a prescription. Each is a display string with its unit
 * already appended, or empty when RecetaService had no value to show.
 */
namespace CV.Services.Receta.Models
{
    public class MedidasModel
    {
        public string Peso { get; set; }
        public string Talla { get; set; }
        public string FrecuenciaRespiratoria { get; set; }
        public string PresionArterial { get; set; }
        public string Temperatura { get; set; }
        public string FrecuenciaCardiaca { get; set; }
        public string Oximetria { get; set; }
        public string IMC { get; set; }
        public string DiagnosticoIMC { get; set; }
    }
}
