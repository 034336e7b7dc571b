/*
 * Declares lookup of one FrecuenciaCardiaca entry by age, and a list of all recommended entries.
 */
using System.Collections.Generic;

namespace CV.Services.Validation.Providers
{
    public interface IFrecuenciaCardiacaRecomendada
    {
        FrecuenciaCardiaca Get(int age);

        IList<FrecuenciaCardiaca> GetValoresRecomendados();
    }
}
