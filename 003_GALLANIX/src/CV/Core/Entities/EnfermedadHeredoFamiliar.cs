/*
 * One hereditary illness paired with the relative who had it.
 */
namespace CV.Core.Entities {
    public class EnfermedadHeredoFamiliar  {
        public string Enfermedad { get; set; }
        public string Familiar { get; set; }
    }
}
