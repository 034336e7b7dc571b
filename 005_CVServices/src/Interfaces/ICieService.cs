/*
 * Abstract service for Cie records that adds a lookup by string id.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class ICieService : ServiceBase<Cie, CieDataProvider>
    {
        public abstract Cie Get(string id);
    }
}
