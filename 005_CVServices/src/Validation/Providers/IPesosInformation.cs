/*
 * Declares PesoIdeal lookups from a height in metres and a genero string: one that returns a
 * single entry and one that returns a list.
 */
using System.Collections.Generic;
using CV.Core.Entities;

namespace CV.Services.Validation.Providers
{
    public interface IPesosInformation
    {
        PesoIdeal GetPesoIdeal(decimal alturaEnMetros, string genero);
        IList<PesoIdeal> GetPesos(decimal alturaEnMetros, string genero);
    }
}
