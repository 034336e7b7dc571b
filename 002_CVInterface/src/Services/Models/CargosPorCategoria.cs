/*
 * Holds the decimal total of charges for one charge type.
 */
namespace CV.Interface.Services.Models
{
    public class CargosPorCategoria
    {
        public string TipoDeCargo { get; set; }

        public decimal Amount { get; set; }
    }
}
