/*
 * The perinatal perimeters (cefalico, toracico, abdominal) as display strings with units, filled
 * for a prescription.
 */
namespace CV.Services.Receta.Models
{
    public class AntecedentesPerinatalesModel
    {
        public string PerimetroCefalico { get; set; }
        public string PerimetroToracico { get; set; }
        public string PerimetroAbdominal { get; set; }
    }
}
