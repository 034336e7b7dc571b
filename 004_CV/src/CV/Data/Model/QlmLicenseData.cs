/*
 * Property bag of license record fields with no behavior of its own; QlmData holds one as its
 * LicenseData.
 */
using System;

namespace CV.Data.Model
{
    public class QlmLicenseData
    {

        /// <summary>
        /// Nullable numbers and dates can stay null when unset, while the bool flags below default
        /// to false and cannot tell unset from false.
        /// </summary>
        public int? Id { get; set; }
        public string ActivationKey { get; set; }
        public string ComputerKey { get; set; }
        public string ComputerId { get; set; }
        public int? UserId { get; set; }
        public int? ProductId { get; set; }
        public string MajorVersion { get; set; }
        public string MinorVersion { get; set; }
        public DateTime? OrderDate { get; set; }
        public DateTime? ActivationDate { get; set; }
        public DateTime? LastAccessedDate { get; set; }
        /// <summary>
        /// ActivationCount is held as a string, unlike the numeric counts, so any arithmetic on it
        /// needs parsing first.
        /// </summary>
        public string ActivationCount { get; set; }
        public string OrderId { get; set; }
        public string Comment { get; set; }
        public DateTime? MaintenanceRenewalDate { get; set; }
        public bool MaintenancePlanNotification { get; set; }
        public DateTime? SubscriptionExpiryDate { get; set; }
        public bool GenericLicense { get; set; }
        public int? ReleaseCount { get; set; }
        public DateTime? ReleaseDate { get; set; }
        public int? NumLicenses { get; set; }
        public int? AvailableLicenses { get; set; }
        public string ComputerName { get; set; }
        public string ClientVersion { get; set; }
        public bool Disabled { get; set; }
        public string UserData1 { get; set; }
        public string AffiliateId { get; set; }
        public string ReceiptId { get; set; }
        public long? OrderStatus { get; set; }
        public int? FloatingSeats { get; set; }
    }
}
