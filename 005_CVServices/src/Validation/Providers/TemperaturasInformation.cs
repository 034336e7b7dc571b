/*
 * Maps a temperature to a warning range from a fixed list; Temperatura holds one range with its
 * Minima, Maxima and Warning text.
 */
using System.Collections.Generic;

namespace CV.Services.Validation.Providers
{
    public class TemperaturasInformation : ITemperaturasInformation
    {
        /// <summary>
        /// Returns the first range whose inclusive bounds contain temp, so a shared boundary goes
        /// to the earlier range: 38.5 gives "Posible fiebre moderada" and 39.5 gives "Posible
        /// fiebre alta".
        /// </summary>
        public Temperatura GetTemperaturaInfo(decimal temp)
        {
            Temperatura ret = null;

            var temperaturas = GetTemperaturas();

            foreach (var temperatura in temperaturas)
            {
                if (temp >= temperatura.Minima && temp <= temperatura.Maxima)
                {
                    ret = temperatura;
                    break;
                }
            }

            return ret;
        }

        public IList<Temperatura> GetTemperaturas()
        {
            // Gaps between ranges return null, which TemperaturaValidatorProvider treats as valid:
            // above 34.0 and below 37.5, below 0, and above 50. List order matters because the
            // first match wins.
            var temperaturas = new List<Temperatura>
                                   {
                                       new Temperatura
                                           {
                                               Minima = 0,
                                               Maxima = 34.0M,
                                               Warning = "Posible Hipotermia"
                                           },
                                       new Temperatura
                                           {
                                               Minima = 37.5M,
                                               Maxima = 38.5M,
                                               Warning = "Posible fiebre moderada"
                                           },
                                       new Temperatura
                                           {
                                               Minima = 38.5M,
                                               Maxima = 39.5M,
                                               Warning = "Posible fiebre alta"
                                           },
                                       new Temperatura
                                           {
                                               Minima = 39.5M,
                                               Maxima = 50,
                                               Warning = "Posible fiebre muy alta"
                                           }
                                   };

            return temperaturas;
        }
    }

    /// <summary>
    /// One warning range, in decimal degrees; GetTemperaturaInfo treats both bounds as inclusive.
    /// </summary>
    public class Temperatura
    {
        public decimal Maxima { get; set; }
        public decimal Minima { get; set; }
        public string Warning { get; set; }
    }
}
