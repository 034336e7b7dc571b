/*
 * The patient background section of a prescription, holding the perinatal measurements.
 */
namespace CV.Services.Receta.Models
{
    public class AntecedentesModel
    {
        public AntecedentesPerinatalesModel Perinatales { get; set; }
    }
}
