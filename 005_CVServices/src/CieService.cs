/*
 * Serves CIE diagnosis entries two ways: CieService looks one up by id through the shared
 * CieDataProvider on each call, while CachedCieService loads the full list once and hands the same
 * list back afterwards.
 */
using System.Collections.Generic;
using CV.Core.Entities;
using CV.Core.Models;
using CV.Services.Interfaces;
using CV.Data.DataProvider;
using CV.Data.DataSets;

namespace CV.Services
{
    public class CieService : ICieService
    {
        #region Expose Methods

        public override Cie Get(string id)
        {
            return(GenericSingleton<CieDataProvider>.GetInstance()).Get(id);
        }

        #endregion
    }


    public static class CachedCieService
    {
        private static readonly object Lock = new object();
        /// <summary>
        /// _loaded, not a null check on _cieList, marks the cache as filled, and both fields are
        /// only touched inside the lock.
        /// </summary>
        private static bool _loaded = false;
        private static IList<Cie> _cieList;

        #region Get From Cache

        public static IList<Cie> GetFromCache()
        {
            lock (Lock)
            {
                if (_loaded)
                {
                    return _cieList;
                }

                // _loaded is set only after the load returns, so a load that throws leaves the
                // cache empty and the next call tries again; once filled, the list is never
                // reloaded and every caller shares the same instance.
                _cieList = GenericSingleton<CieDataProvider>.GetInstance().Get();
                _loaded = true;

                return _cieList;
            }
        }

        #endregion
    }
}
