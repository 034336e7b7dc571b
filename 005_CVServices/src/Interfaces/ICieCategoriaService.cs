/*
 * Abstract service for CieCategoria records that adds a lookup by parent category id, with an
 * option to include subcategories.
 */
using System.Collections.Generic;
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class ICieCategoriaService : ServiceBase<CieCategoria, CieCategoriaDataProvider>
    {
        public abstract IList<CieCategoria> Get(bool includeSubCategorias, string parentCategoriaId);
    }
}
