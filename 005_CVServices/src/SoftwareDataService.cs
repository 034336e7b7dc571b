/*
 * Reads and saves Software records through SoftwareDataProvider and treats the first stored record
 * as the current one. ResetCache moves that record's refresh date back beyond the cache interval.
 */
using System;
using CV.Core.Entities;
using CV.Data;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class SoftwareDataService : ISoftwareDataService
    {
        private readonly SoftwareDataProvider _softwareDataProvider;

        public SoftwareDataService()
        {
            _softwareDataProvider = new SoftwareDataProvider();
        }

        public override Software Get(int id)
        {
            return _softwareDataProvider.Get(id);
        }

        public Software GetFirst()
        {
            // With no rows, a new unsaved Software is returned, and ResetCache stops whenever the
            // Id is zero or less.
            var list = _softwareDataProvider.Get();
            if (list.Count >= 1)
                return list[0];
            return new Software();
        }

        public override Software Save(Software software)
        {
            return _softwareDataProvider.Save(software);
        }

        public void ResetCache()
        {
            var software = GetFirst();
            if (software.Id <= 0) return;

            // For example, an interval of 7 days gives -8, dating the last refresh one day further
            // back than the interval.
            var daysToSubtract = (Functions.UpdateSoftwareCacheIntervalDays + 1) * -1;
            software.LastRefreshedDate = DateTime.Now.AddDays(daysToSubtract);
            software = new SoftwareDataProvider().Save(software);
        }
    }

}
