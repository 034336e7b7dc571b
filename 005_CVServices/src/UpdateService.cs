/*
 * Drives database updates through an UpdateSqlDataProvider held from the constructor: checking for
 * updates, listing *.cv6s update files, creating a file version's requirements and
 * post-requirements, applying a file, moving processed files and recording the version. It also
 * formats the database version number as text and turns the software version text from
 * StealthBrandingService into numbers.
 */
using System.IO;
using CV.Core.Services.Branding;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{


    public class UpdateService : IUpdateService
    {
        private readonly UpdateSqlDataProvider _updateSqlDataProvider;

        public UpdateService()
        {
            _updateSqlDataProvider = new UpdateSqlDataProvider();
        }

        /// <summary>
        /// Makes the same provider call as CheckForUpdate.
        /// </summary>
        public bool IsDatabaseUpdateAvailable()
        {
            return _updateSqlDataProvider.CheckForUpdate();
        }

        public string GetTextDatabaseVersion()
        {
            // For example, 6021 becomes "6021": the first digit comes first, then the fourth
            // digit, then the third unless it is '0', giving "6.12". By the same steps, 6001 gives
            // "6.1".
            var dbVersion = new UpdateSqlDataProvider().GetDatabaseVersion();
            var dbVersionAsString = dbVersion.ToString();
            try
            {
                var firstpart = dbVersionAsString[0];
                var secondPart = string.Format("{0}{1}"
                    , dbVersionAsString[3].ToString(), dbVersionAsString[2] == '0' ? "" : dbVersionAsString[2].ToString());
                var result = string.Format("{0}.{1}", firstpart, secondPart);
                return result.Length > 7 ? result.Substring(0, 7) : result;
            }
            catch
            {
                return dbVersionAsString;
            }
        }


        public string GetTextSoftwareVersion()
        {
            return StealthBrandingService.GetTextSoftwareVersion();
        }


        public int GetDatabaseVersion()
        {
            return _updateSqlDataProvider.GetDatabaseVersion();
        }


        public FileInfo[] GetFiles()
        {
            // The pattern formats to *.cv6s.
            return _updateSqlDataProvider.GetFiles(string.Format("*.{0}", "cv6s"));
        }


        public int FileVersion(string name)
        {
            return _updateSqlDataProvider.FileVersion(name);
        }


        public bool ProcedureExist(string s)
        {
            return _updateSqlDataProvider.ProcedureExist(s);
        }


        public void ProcedureCreateRequirements(int fileVersion)
        {
            _updateSqlDataProvider.ProcedureCreateRequirements(fileVersion);
        }


        public bool PerformUpdate(FileInfo sFile)
        {
            return _updateSqlDataProvider.PerformUpdate(sFile);
        }


        public bool ProcedureCreatePostRequirements(int fileVersion)
        {
            return _updateSqlDataProvider.ProcedureCreatePostRequirements(fileVersion);
        }


        public void MoveProcessedFile(FileInfo sFile)
        {
            _updateSqlDataProvider.MoveProcessedFile(sFile);
        }


        public void SetDatabaseVersion(string toString)
        {
            _updateSqlDataProvider.SetDatabaseVersion(toString);
        }


        public bool CheckForUpdate()
        {
            return _updateSqlDataProvider.CheckForUpdate();
        }


        public void ResetUpdateFiles(string targetPath)
        {
            _updateSqlDataProvider.ResetUpdateFiles(targetPath);
        }


        public void ProcessUpdateNoInterface()
        {
            _updateSqlDataProvider.ProcessUpdateNoInterface();
        }


        public int GetSoftwareMajorVersion()
        {
            // Only the first character is parsed, so "6.1.2" gives 6, and a non-digit first
            // character makes Convert.ToInt32 throw FormatException.
            var firstDigitIsMajor = GetTextSoftwareVersion().Substring(0, 1);
            return System.Convert.ToInt32(firstDigitIsMajor);
        }


        public void EncryptUpdateFiles()
        {
           _updateSqlDataProvider.EncryptUpdateFiles();
        }


        public bool UpdatePathExist()
        {
            return _updateSqlDataProvider.UpdatePathExist();
        }

        public int GetSoftwareFullVersion()
        {
            var softwareVersion = GetTextSoftwareVersion();
            return ConvertVersionFromTextToNumber(softwareVersion);
        }

        /// <summary>
        /// Takes the text before the first space and drops every dot, so "6.1.2 beta" becomes "612"
        /// and then 612.
        /// </summary>
        public int ConvertVersionFromTextToNumber(string textVersion)
        {
            return System.Convert.ToInt32(textVersion.Split(' ')[0]
                    .Replace(".", ""));
        }
    }

}
