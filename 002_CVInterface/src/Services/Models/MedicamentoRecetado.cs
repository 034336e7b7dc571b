/*
 * Pairs a medicine name with an integer count.
 */
namespace CV.Interface.Services.Models
{
    public class MedicamentoRecetado
    {
        public string Medicamento { get; set; }

        public int Count { get; set; }
    }
}
