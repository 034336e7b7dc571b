/*
 * Registration and update details for the installed software: owner, activation key, support
 * expiry, announcements, latest version text and the date of the last refresh.
 */
using System;

namespace CV.Core.Entities {
    public class Software : BaseEntity {
        public string Email { get; set; }
        public string FullName { get; set; }
        public string ActivationKey { get; set; }
        public int UserId { get; set; }
        public DateTime SupportExpirationDate { get; set; }
        public string Announcements { get; set; }
        public string LastestVersion { get; set; }
        public DateTime AnnouncementsDate { get; set; }
        public DateTime LastRefreshedDate { get; set; }
    }
}
