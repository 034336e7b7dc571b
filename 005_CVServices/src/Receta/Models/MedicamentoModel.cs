/*
 * One prescribed medication line, with name and dosage text.
 */
namespace CV.Services.Receta.Models
{
    public class MedicamentoModel
    {
        public string Nombre { get; set; }
        public string Dosis { get; set; }
    }
}
