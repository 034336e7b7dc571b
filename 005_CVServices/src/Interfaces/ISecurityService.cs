/*
 * Declares connection and installation settings. It gets and sets the server name, license key and
 * WorkMode, looks up the application path (optionally for a given WorkMode), checks connectivity,
 * closes connections and returns password bytes.
 */
using static CV.Data.CvSecurity;

namespace CV.Services.Interfaces
{
    public interface ISecurityService
    {
        bool CanConnectToDatabase();
        string GetServerName();
        string GetLicenseKey();
        string GetComputerName();
        void SetLicenseKey(string licenseKey);
        string GetApplicationPath();
        string GetApplicationPath(WorkMode workMode);
        WorkMode GetWorkMode();
        void SetWorkMode(WorkMode workMode);
        void SetServerName(string serverName);
        void CloseAllConnections();
        byte[] GetEncryptionPassword();
    }
}
