/*
 * Stand-in for the Quick License Manager library (InteractiveStudios.QlmLicenseLib) and the licence
 * server it talks to, neither of which can be had here. It always refuses: no key validates, no
 * feature is enabled, and activation, release and every server query fail. The program then runs in
 * its free mode, as it does for an invalid key.
 */
using System;
using System.Data;

namespace InteractiveStudios.QlmLicenseLib
{
    [Flags]
    public enum ELicenseStatus
    {
        OK = 0,
        EKeyInvalid = 1,
        EKeyProductInvalid = 2,
        EKeyVersionInvalid = 4,
        EKeyMachineInvalid = 8,
        EKeyTampered = 16,
        EKeyExpired = 32,
        EKeyDemo = 64,
        EKeyPermanent = 128
    }

    public enum ELicenseType
    {
        Generic,
        Activation
    }

    public interface ILicenseInfo
    {
        string ComputerKey { get; }
        string Status { get; }
    }

    public class LicenseInfo : ILicenseInfo
    {
        public string ComputerKey { get; private set; }
        public string Status { get; private set; }
    }

    public class QlmLicense
    {
        private const string Refused = "The licence server refused the request.";

        public string Version { get; set; }
        public string PublicKey { get; set; }
        public string CommunicationEncryptionKey { get; set; }
        public ELicenseType LicenseType { get; private set; }
        public int Duration { get; private set; }
        public int DaysLeft { get; private set; }
        public DateTime ExpiryDate { get; private set; }

        /// <summary>
        /// This stub ignores every argument. The real library keeps the product's id, name, version
        /// and keys for later key validation.
        /// </summary>
        public void DefineProduct(int productId, string productName, int majorVersion, int minorVersion, string encryptionKey, string persistenceKey)
        {
        }

        public string ValidateLicenseEx(string licenseKey, string computerId)
        {
            return "Invalid license key.";
        }

        public ELicenseStatus GetStatus()
        {
            return ELicenseStatus.EKeyInvalid;
        }

        public bool IsValid()
        {
            return false;
        }

        public bool IsEvaluation()
        {
            return false;
        }

        public bool IsFeatureEnabledEx(int featureSet, int featureId)
        {
            return false;
        }

        public void ActivateLicenseEx(string webServiceUrl, string activationKey, string computerKey, string computerName, string version, string userData, string affiliateId, out string response)
        {
            response = Refused;
        }

        public void ReleaseLicense(string webServiceUrl, string activationKey, string computerName, out string response)
        {
            response = Refused;
        }

        /// <summary>
        /// This stub leaves licenseInfo unchanged and hands back the raw response as the message.
        /// The real library parses the server's reply into licenseInfo.
        /// </summary>
        public bool ParseResults(string response, ref ILicenseInfo licenseInfo, ref string message)
        {
            message = response;
            return false;
        }

        public void GetDataSet(string webServiceUrl, string filter, ref string response, ref string message)
        {
            message = Refused;
        }

        public DataSet GetCustomersInfo(string webServiceUrl, string column, string operation, string value, out string message)
        {
            message = Refused;
            return null;
        }

        public bool IsIllegalComputer(string webServiceUrl, string activationKey, string licenseKey, string computerKey, string computerName, string version, out string response)
        {
            response = Refused;
            return true;
        }
    }
}
