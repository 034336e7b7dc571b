/*
 * Holds a patient count keyed by a date part stored as text rather than as a DateTime.
 */
namespace CV.Interface.Services.Models
{
    public class PacientesPorDatePart
    {
        public string Day { get; set; }

        public int Count { get; set; }
    }
}
