/*
 * Declares licensing and release queries: support expiration for an email and major version,
 * licensing user data, license records, the latest version and announcements.
 */
using System;
using System.Collections.Generic;
using CV.Data.Model;

namespace CV.Services.Interfaces
{
    public interface ISoftwareService
    {
        /// <summary>
        /// Gets the sofware's subscription expiration date from the website.
        /// </summary>
        DateTime GetSupportExpirationDate(string emailAddress, int majorVersion);
        QlmData GetLicensingUserInformation();
        IList<QlmLicenseData> GetLicenseRecords();
        string GetLatestVersion(int majorVersion);
        
        string GetAnnouncements(int majorVersion);
        /// <summary>
        /// Its parameters match the return types of the getters above, so their results can be
        /// stored together in one call.
        /// </summary>
        void SaveToDatabase(QlmData data, string annoucements, string latestVersion, DateTime supportExpirationDate);
    }
}
