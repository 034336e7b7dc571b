/*
 * Declares finding the Temperatura entry for a decimal reading, plus a list of all defined
 * entries.
 */
using System.Collections.Generic;

namespace CV.Services.Validation.Providers
{
    public interface ITemperaturasInformation
    {
        Temperatura GetTemperaturaInfo(decimal temp);
        IList<Temperatura> GetTemperaturas();
    }
}
