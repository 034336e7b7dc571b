/*
 * Exposes CvSecurity's connection test, license key, machine and server names, application paths,
 * work mode and encryption password as a service. Most calls use an instance made in the
 * constructor, and the server name, the path for a given work mode and directory deletion use
 * CvSecurity's static members.
 */
using CV.Core.Entities;
using CV.Data;
using CV.Data.DataProvider;
using CV.Services.Interfaces;
using System.IO;

namespace CV.Services
{
    public class SecurityService : ISecurityService
    {
        private readonly CvSecurity _cvSecurity;

        public SecurityService()
        {
            _cvSecurity = new CvSecurity();
        }

        /// <summary>
        /// The result comes straight from CvSecurity.TestConnection, and no error handling is added
        /// here.
        /// </summary>
        public bool CanConnectToDatabase()
        {
            return _cvSecurity.TestConnection();
        }

        public string GetServerName()
        {
            return CvSecurity.GetServerName();
        }

        public string GetLicenseKey()
        {
            return _cvSecurity.GetLicenseKey();
        }

        public string GetComputerName()
        {
            return _cvSecurity.GetComputerName();
        }

        public void SetLicenseKey(string licenseKey)
        {
            _cvSecurity.SetLicenseKey(licenseKey);
        }

        public string GetApplicationPath()
        {
            return _cvSecurity.GetApplicationPath();
        }

        /// <summary>
        /// Unlike the parameterless overload, this calls CvSecurity's static method for the given
        /// work mode instead of the held instance.
        /// </summary>
        public string GetApplicationPath(CvSecurity.WorkMode workMode)
        {
            return CvSecurity.GetApplicationPath(workMode);
        }

        public CvSecurity.WorkMode GetWorkMode()
        {
            return _cvSecurity.GetWorkMode();
        }

        public void SetWorkMode(CvSecurity.WorkMode workMode)
        {
            _cvSecurity.SetWorkMode(workMode);
        }

        public void SetServerName(string serverName)
        {
            _cvSecurity.SetServerName(serverName);
        }

        public void CloseAllConnections()
        {
            _cvSecurity.CloseAllConnections();
        }

        public byte[] GetEncryptionPassword()
        {
            return _cvSecurity.GetEncryptionPassword();
        }

        /// <summary>
        /// Being static, this can be used without a SecurityService, and dirInfo and b pass through
        /// unchanged.
        /// </summary>
        public static void DeleteDirectory(DirectoryInfo dirInfo, bool b)
        {
            CvSecurity.DeleteDirectory(dirInfo,b);
        }
    }

}
