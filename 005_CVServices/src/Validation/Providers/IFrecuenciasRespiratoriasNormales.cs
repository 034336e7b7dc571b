/*
 * Declares lookup of the FrecuenciaRespiratoriaNormal entry for an age given in years, plus the
 * full list of entries.
 */
using System.Collections.Generic;

namespace CV.Services.Validation.Providers
{
    public interface IFrecuenciasRespiratoriasNormales
    {
        FrecuenciaRespiratoriaNormal GetFrecuenciaRespiratoriaNormal(int ageInYears);
        IList<FrecuenciaRespiratoriaNormal> GetFrecuenciaRespiratoriaNormales();
    }
}
