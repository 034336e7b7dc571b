/*
 * Returns CIE categories from one CieCategoriaDataProvider built with the service, selected by a
 * parent category id and optionally with their sub-categories; both arguments pass through
 * unchanged.
 */
using System.Collections.Generic;
using CV.Core.Entities;
using CV.Services.Interfaces;
using CV.Data.DataProvider;

namespace CV.Services
{
    public class CieCategoriaService : ICieCategoriaService
    {
        readonly CieCategoriaDataProvider _cieCategoriaDataProvider;

        public CieCategoriaService()
        {
            _cieCategoriaDataProvider = new CieCategoriaDataProvider();
        }

        public override IList<CieCategoria> Get(bool includeSubCategorias, string parentCategoriaId)
        {
            return _cieCategoriaDataProvider.Get(includeSubCategorias, parentCategoriaId);
        }
    }
}
