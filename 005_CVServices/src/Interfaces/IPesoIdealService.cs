/*
 * Abstract service for PesoIdeal entries that declares a list filtered by decimal height and
 * gender string.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;
using System.Collections.Generic;

namespace CV.Services.Interfaces
{
    public abstract class IPesoIdealService : ServiceBase<PesoIdeal, PesoIdealDataProvider>
    {
        public abstract IList<PesoIdeal> GetAllTallas(decimal altura, string genero);
    }
}
