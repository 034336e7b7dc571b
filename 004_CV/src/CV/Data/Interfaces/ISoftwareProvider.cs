using System;
using System.Collections.Generic;
using CV.Data.Model;

namespace CV.Data.Interfaces
{
    public interface ISoftwareProvider
    {
        /// <summary>
        /// Returns the information based on the current license.
        /// </summary>
        QlmData GetLicensingUserInformation();

        /// <summary>
        /// Gets the license records based on the current License Key.
        /// </summary>
        IList<QlmLicenseData> GetLicenseRecords();

        /// <summary>
        /// Gets the support expiration date for the current user, for a specific version
        /// </summary>
        DateTime GetSupportExpirationDate(string emailAddress, int majorVersion);

        /// <summary>
        /// Confirms if the SoftwareInformation tables has info, or if it's empty and needs a reset.
        /// </summary>
        bool SoftwareInformationExistsInProvider();

        /// <summary>
        /// Gets the latest version available for the major version provided.
        /// </summary>
        string GetLatestVersion(int majorVersion);

        /// <summary>
        /// Gets the announcements available for the major version provided.
        /// </summary>
        string GetAnnouncements(int majorVersion);

        /// <summary>
        /// Saves the obtained information to the local software information table.
        /// </summary>
        void SaveToDatabase(QlmData data, string annoucements, string latestVersion, DateTime supportExpirationDate);
    }
}
