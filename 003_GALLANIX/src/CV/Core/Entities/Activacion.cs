/*
 * Carries the result of a license check: status, message, license key, whether activation is
 * needed, and license type. Dispose does nothing.
 */
using System;
using CV.Core.Enums;
using InteractiveStudios.QlmLicenseLib;

namespace CV.Core.Entities {
    public class Activacion : IDisposable {
        public ELicenseStatus Status { get; set; }
        
        public string Message { get; set; }
        
        public string LicenseKey { get; set; }
        
        public bool NeedsActivation { get; set; }
        
        public LicenseType Type { get; set; }

        public void Dispose() {
        }
    }
}
