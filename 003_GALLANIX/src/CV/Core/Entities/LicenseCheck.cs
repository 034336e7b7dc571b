/*
 * Logs one license verification: when it ran, whether it completed, whether it was valid, and why.
 */
using System;

namespace CV.Core.Entities {
    public class LicenseCheck : BaseEntity {
        public DateTime CheckDate { get; set; }
        public Boolean SuccessfulCheck { get; set; }
        public Boolean IsValid { get; set; }
        public string Message { get; set; }
        public string Reason { get; set; }
    }
}
