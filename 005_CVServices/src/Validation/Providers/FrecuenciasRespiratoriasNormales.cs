/*
 * Picks a normal Minima–Maxima respiratory-rate range for an age in years from a fixed table
 * ordered by starting age; FrecuenciaRespiratoriaNormal holds one table row.
 */
using CV.Services.Models;
using System.Collections.Generic;

namespace CV.Services.Validation.Providers
{
    public class FrecuenciasRespiratoriasNormales : IFrecuenciasRespiratoriasNormales
    {
        /// <summary>
        /// Returns the last row whose starting age is not above ageInYears: age 4 passes the 0, 1
        /// and 3 rows and stops at 5, giving 25–30. A negative age matches no row and returns null.
        /// </summary>
        public FrecuenciaRespiratoriaNormal GetFrecuenciaRespiratoriaNormal(int ageInYears)
        {
            FrecuenciaRespiratoriaNormal defaultFrecuenciaRespiratoriaNormal = null;

            var frecRespiratoriaNormales = GetFrecuenciaRespiratoriaNormales();

            foreach (var frecRespiratoriaNormal in frecRespiratoriaNormales)
            {

                if (ageInYears < frecRespiratoriaNormal.Edad.Years)
                {
                    break;
                }
                defaultFrecuenciaRespiratoriaNormal = frecRespiratoriaNormal;
            }

            return defaultFrecuenciaRespiratoriaNormal;
        }

        public IList<FrecuenciaRespiratoriaNormal> GetFrecuenciaRespiratoriaNormales()
        {
            // Rows must stay in ascending Years order for the lookup to work; ages 15 to 199
            // resolve to the 15 row, and the 200 row applies only from age 200.
            var list = new List<FrecuenciaRespiratoriaNormal>()
            {
                new FrecuenciaRespiratoriaNormal{ Edad = new Edad(){Years = 0}, Minima = 40, Maxima = 60},
                new FrecuenciaRespiratoriaNormal{ Edad = new Edad(){Years = 1}, Minima = 30, Maxima = 40},
                new FrecuenciaRespiratoriaNormal{ Edad = new Edad(){Years = 3}, Minima = 25, Maxima = 30},
                new FrecuenciaRespiratoriaNormal{ Edad = new Edad(){Years = 5}, Minima = 20, Maxima = 25},
                new FrecuenciaRespiratoriaNormal{ Edad = new Edad(){Years = 7}, Minima = 20, Maxima = 25},
                new FrecuenciaRespiratoriaNormal{ Edad = new Edad(){Years = 10}, Minima = 15, Maxima = 20},
                new FrecuenciaRespiratoriaNormal{ Edad = new Edad(){Years = 15}, Minima = 15, Maxima = 20},
                new FrecuenciaRespiratoriaNormal{ Edad = new Edad(){Years =200}, Minima = 12, Maxima = 20}
            };

            return list;
        }
    }

    public class FrecuenciaRespiratoriaNormal
    {
        public Edad Edad { get; set; }
        public int Maxima { get; set; }
        public int Minima { get; set; }
    }
}
