/*
 * Declares lookup of a PresionArterial entry by a tipo string, plus the whole list of recommended
 * values.
 */
using System.Collections.Generic;

namespace CV.Services.Validation.Providers
{
    public interface IPresionArterialRecomendada
    {
        PresionArterial Get(string tipo);
        IList<PresionArterial> GetValoresRecomendados();
    }
}
