/*
 * Holds a decimal amount for one day; the charges and payments chart plots these.
 */
using System;

namespace CV.Interface.Services.Models
{
    public class CantidadPorDia
    {
        public DateTime Day { get; set; }

        public decimal Amount { get; set; }
    }
}
