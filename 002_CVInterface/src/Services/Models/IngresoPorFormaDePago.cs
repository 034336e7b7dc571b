/*
 * Holds the decimal income total for one payment method.
 */
namespace CV.Interface.Services.Models
{
    public class IngresoPorFormaDePago
    {
        public string FormaDePago { get; set; }

        public decimal Amount { get; set; }
    }
}
