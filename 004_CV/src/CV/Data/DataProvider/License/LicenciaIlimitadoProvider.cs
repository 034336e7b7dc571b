/*
 * Provider for the UNLIMITED license type, named "Ilimitada", whose limits are Int32.MaxValue.
 */
using System;

namespace CV.Data.DataProvider.License
{
    public sealed class LicenciaIlimitadoProvider : ILicenciaProvider
    {
        /// <summary>
        /// Int32.MaxValue acts as no limit, since no int count can exceed it.
        /// </summary>
        public int GetMaxNoOfExpedientes()
        {
            return Int32.MaxValue;
        }

        public string GetName()
        {
            return "Ilimitada";
        }

        public bool CanHandle(Core.Enums.LicenseType licenseType)
        {
            return licenseType == Core.Enums.LicenseType.UNLIMITED;
        }
       
        public int GetMaxNoOfConsultasPerMonth()
        {
            return Int32.MaxValue;
        }
    }
}
