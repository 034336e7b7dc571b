/*
 * Carries a user's data over from an older installed major version into the current one. The
 * constructor reads the current major version and closes all connections before any other method
 * can run. A previous install is found by swapping the version in the current production path.
 * UpgradeVersion then copies the Data, Fotos, Recetas and Templates folders across, keeping
 * clashing target files by renaming them with a version and timestamp suffix, copies four settings
 * from the old config file, and writes MergeDataSuccesfull when the result flag is still set.
 */
using CV.Core.Models;
using CV.Data;
using static CV.Data.CvSecurity;
using CV.Data.Extensions;
using CV.Data.Interfaces;
using CV.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using CV.Core;
using CV.Core.Services.Branding;

namespace CV.Services
{
    public class UpdateMajorService : IUpdateMajorService
    {
        #region Constructor

        public UpdateMajorService()
        {
            _updateService = new UpdateService();
            _securityService = new SecurityService();
            _configurationManager = new CvConfigurationManager();

            // This replaces the field's initial value of 7, since constructor assignments run
            // after field initializers; every path and version range below depends on it.
            _newMajorVersion = _updateService.GetSoftwareMajorVersion();

            _securityService.CloseAllConnections();
        }

        #endregion

        #region IsPreviousVersionInstalled

        /// <summary>
        /// Checks a fixed set, majors 4, 5 and 6, independent of _newMajorVersion, whereas
        /// GetMajorPreviousVersionInstalled scans up to the current major.
        /// </summary>
        bool IUpdateMajorService.IsPreviousVersionInstalled()
        {
            return IsPreviousVersionInstalled(MaxPreviousVersion)
                   || IsPreviousVersionInstalled(MaxPreviousVersion + 1) //5
                   || IsPreviousVersionInstalled(MaxPreviousVersion + 2); //6
        }

        #endregion

        #region Upgrade Version

        MajorUpgradeResult IUpdateMajorService.UpgradeVersion(int fromMajorVersion)
        {
            var majorUpgradeResult = new MajorUpgradeResult();

            #region Check if previous version exists and that it is valid, log final status on result object and return

            // When the old install is missing, the result only carries IsPreviousVersionInstalled
            // = false, and nothing is copied or changed.
            if (!IsPreviousVersionInstalled(fromMajorVersion))
            {
                majorUpgradeResult.IsPreviousVersionInstalled = false;
                return majorUpgradeResult;
            }

            majorUpgradeResult.IsPreviousVersionInstalled = true;
            // The success flag starts true before any copying; the final key is written only if it
            // is still true at the end.
            majorUpgradeResult.SuccessfullyTransferAllFiles = true;

            #endregion

            #region Get production installation path and previous installation path

            var currentInstallationPath = _securityService.GetApplicationPath(WorkMode.Production);
            var previousVersionPath = GetPreviousVersionInstallationPath(fromMajorVersion);

            #endregion

            #region Collection of objects to upgrade

            var objToUpgrade = GetObjectsToUpgrade(previousVersionPath, currentInstallationPath);

            #endregion

            #region Transfer per object.

            // Each folder is handled on its own, and a folder missing from the old install is
            // skipped without touching the result.
            foreach (MajorUpgradeObject item in objToUpgrade)
            {
                var fromDirectoryExists = Directory.Exists(item.FromDirectory);
                
                if (!fromDirectoryExists)
                {
                    continue;
                }

                var fromDirectory = new DirectoryInfo(item.FromDirectory);

                TransferDirectoryContent(item.IncludeSubdirectory, _newMajorVersion, fromDirectory, item.FileSearchPattern, item.ToDirectory, majorUpgradeResult);
            }

            #endregion

            #region Update specific keys on the AppSettings file

            // Settings are copied after the files, into the current configuration.
            UpdateConfigFile(previousVersionPath, fromMajorVersion);

            #endregion

            #region Set the Key that we indicates that the conversion was succesful.

            // A new manager instance is created just before the success key is written, so this
            // write does not go through the instance used by UpdateConfigFile.
            _configurationManager = new CvConfigurationManager();

            if (majorUpgradeResult.SuccessfullyTransferAllFiles)
            {
                _configurationManager.Set(CvConfigurationKey.MergeDataSuccesfull, "True");
            }
            
            #endregion

            return majorUpgradeResult;
        }

        #endregion

        public List<int> GetMajorPreviousVersionInstalled()
        {
            List<int> foundVersions = new List<int>();

            // Scans every major from 4 up to, but not including, the current one: with a current
            // major of 7 it checks 4, 5 and 6 and returns, in ascending order, those whose folder
            // exists.
            for (int i = MaxPreviousVersion; i < _newMajorVersion; i++)
            {
                if(Directory.Exists(GetPreviousVersionInstallationPath(i)))
                {
                    foundVersions.Add(i);
                }
            }

            return foundVersions;
        }

        #region Private Methods

        #region TransferDirectoryContent

        /// <summary>
        /// Mirrors the source tree into toDirectory. With subdirectories on, each child folder is
        /// copied first into a same-named folder under the target, recursing all the way down, and
        /// then the folder's own files; otherwise only the top folder's files are copied. The same
        /// search pattern applies at every level.
        /// </summary>
        private static void TransferDirectoryContent(bool includeSubdirectories, int newMajorVersion, DirectoryInfo fromDirectory, string fileSearchPattern, string toDirectory, MajorUpgradeResult result)
        {
            #region If origin directory doesn't exist, get out

            if (!fromDirectory.Exists)
            {
                return;
            }

            #endregion

            #region if includeSubdirectories, transfer those first

            if (includeSubdirectories)
            {
                var subDirectories = fromDirectory.GetDirectories();

                foreach (DirectoryInfo dir in subDirectories)
                {
                    var newDirToDirectory = Path.Combine(toDirectory, dir.Name);
                    TransferDirectoryContent(true, newMajorVersion, dir, fileSearchPattern, newDirToDirectory, result);
                }

                TransferFiles(newMajorVersion, fromDirectory, fileSearchPattern, toDirectory, result);

            } else {

                TransferFiles(newMajorVersion, fromDirectory, fileSearchPattern, toDirectory, result);

            }

            #endregion

        }

        private static void TransferFiles(int newMajorVersion, DirectoryInfo fromDirectory, string fileSearchPattern, string toDirectory, MajorUpgradeResult result)
        {
            // GetFiles lists only this folder's files, so the recursion above is what reaches
            // nested ones; the target folder is created only when a file arrives, so an empty
            // source folder leaves no empty folder behind.
            var files = fromDirectory.GetFiles(fileSearchPattern);

            foreach (FileInfo file in files)
            {
                var fileName = file.Name;

                if (!Directory.Exists(toDirectory))
                {
                    Directory.CreateDirectory(toDirectory);
                }

                var destFile = Path.Combine(toDirectory, fileName);
                var fileExists = File.Exists(destFile);

                // On a clash the existing target file is moved aside under a suffixed name, and
                // then the old version's file is copied to the original name: with major 7, an
                // existing "foto.jpg" becomes "foto_CV7_<timestamp>.jpg" and the incoming file
                // takes "foto.jpg".
                if (fileExists)
                {
                    var extension = Path.GetExtension(destFile);
                    var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(destFile);
                    var dateSuffix = string.Format("_CV{0}_{1}{2}", newMajorVersion, DateHelper.GetTimestamp(DateTime.Now), extension);

                    if (!destFile.Contains(dateSuffix))
                    {
                        var fileDestNewName = string.Format("{0}{1}", fileNameWithoutExtension, dateSuffix);
                        var fileCopy = new FileInfo(destFile);

                        // Copy then delete acts as a rename; overwrite is allowed in case a file
                        // with that suffixed name already exists.
                        fileCopy.CopyTo(Path.Combine(toDirectory, fileDestNewName), true);
                        fileCopy.Delete();
                    }
                }

                file.CopyTo(destFile, true);
            }
        }

        #endregion

        #region IsPreviousVersionInstalled

        private bool IsPreviousVersionInstalled(int previousMajorVersion)
        {
            var previousVersionFound = false;

            #region Check if production environment exists

            // An empty path, returned when the current path does not carry the current product
            // name, fails the Directory.Exists check and counts as not installed.
            var previousVersionPath = GetPreviousVersionInstallationPath(previousMajorVersion);

            // Try to see if previous version installation exists.
            if (Directory.Exists(previousVersionPath))
            {
                previousVersionFound = true;
            }

            #endregion

            return previousVersionFound;
        }

        #endregion

        #region GetPreviousVersionInstallationPath

        /// <summary>
        /// Builds the old path by text replacement on the current production path: with a current
        /// major of 7, the part "&lt;ProductName&gt; v7.0" becomes "&lt;ProductName&gt; v5.0" for
        /// major 5. Every occurrence is replaced, and a current path lacking that marker yields an
        /// empty string.
        /// </summary>
        private string GetPreviousVersionInstallationPath(int previousMajorVersion)
        {
            var previousProductName = string.Format("{0} v{1}.0", StealthBrandingService.ProductName, previousMajorVersion);
            var currentProductName = string.Format("{0} v{1}.0", StealthBrandingService.ProductName, _newMajorVersion);

            var currentInstallationPath = _securityService.GetApplicationPath(WorkMode.Production);

            // It's not a previous installation...
            if (!currentInstallationPath.Contains(currentProductName))
            {
                return string.Empty;
            }

            // Get the previous installation path
            var previousVersionPath = currentInstallationPath.Replace(currentProductName, previousProductName);

            return previousVersionPath;
        }

        #endregion

        #region GetObjectsToUpgrade

        /// <summary>
        /// Each entry maps a folder of the old install to the folder of the same name in the
        /// current one, copying every file ("*.*") and all subdirectories; migrating another folder
        /// means adding an entry here.
        /// </summary>
        private static IEnumerable<MajorUpgradeObject> GetObjectsToUpgrade(string previousVersionPath, string currentInstallationPath)
        {
            var objToTransfer = new List<MajorUpgradeObject>
                                {
                                    new MajorUpgradeObject
                                    {
                                        DirectoryName = "Data",
                                        FileSearchPattern = "*.*",
                                        FromDirectory = Path.Combine(previousVersionPath, "Data"),
                                        IncludeSubdirectory = true,
                                        ToDirectory = Path.Combine(currentInstallationPath, "Data")
                                    },
                                    new MajorUpgradeObject
                                    {
                                        DirectoryName = "Fotos",
                                        FileSearchPattern = "*.*",
                                        FromDirectory = Path.Combine(previousVersionPath, "Fotos"),
                                        IncludeSubdirectory = true,
                                        ToDirectory = Path.Combine(currentInstallationPath, "Fotos")
                                    },
                                    new MajorUpgradeObject
                                    {
                                        DirectoryName = "Recetas",
                                        FileSearchPattern = "*.*",
                                        FromDirectory = Path.Combine(previousVersionPath, "Recetas"),
                                        IncludeSubdirectory = true,
                                        ToDirectory = Path.Combine(currentInstallationPath, "Recetas")
                                    },
                                    new MajorUpgradeObject
                                    {
                                        DirectoryName = "Templates",
                                        FileSearchPattern = "*.*",
                                        FromDirectory = Path.Combine(previousVersionPath, "Templates"),
                                        IncludeSubdirectory = true,
                                        ToDirectory = Path.Combine(currentInstallationPath, "Templates")
                                    }
                                };

            return objToTransfer;
        }

        #endregion

        #region UpdateConfigFile

        private void UpdateConfigFile(string previousVersionPath, int fromMajorVersion)
        {

            // The old config file is named from the product name and the bare major number, for
            // example "<ProductName> 5.exe.Config" for major 5, and is read from the previous
            // install's folder.
            var previousConfigurationFileName = string.Format("{0} {1}.exe.Config", StealthBrandingService.ProductName, fromMajorVersion);
            CvConfigurationManager previousConfigurationManager = new CvConfigurationManager(previousVersionPath, previousConfigurationFileName);

            // HARDCODE VALUES!!!
            const CvConfigurationKey configurationKeySerialNumber = CvConfigurationKey.ComputerSerialNumber;
            const CvConfigurationKey configurationKeyDataToConnect = CvConfigurationKey.DataSourceToConnect_ForLocalProd;
            const CvConfigurationKey configurationKeyDefaultPassword = CvConfigurationKey.SaPasswordForLocalProd;
            const CvConfigurationKey configurationKeySecurityEnabled = CvConfigurationKey.NotificationThresholdMinutes;

            // Four values are read from the old file and written under the same keys in the
            // current configuration: computer serial number, local production data source, local
            // production sa password and the key NotificationThresholdMinutes.
            var previousSerialNumber = previousConfigurationManager.Get(configurationKeySerialNumber);
            var previousDataSourceToConnect = previousConfigurationManager.Get(configurationKeyDataToConnect);
            var previousSaPassword = previousConfigurationManager.Get(configurationKeyDefaultPassword);
            var previousNotificationThresholdMinutes = previousConfigurationManager.Get(configurationKeySecurityEnabled);

            _configurationManager = new CvConfigurationManager();
            _configurationManager.Set(configurationKeySerialNumber, previousSerialNumber);
            _configurationManager.Set(configurationKeyDataToConnect, previousDataSourceToConnect);
            _configurationManager.Set(configurationKeyDefaultPassword, previousSaPassword);
            _configurationManager.Set(configurationKeySecurityEnabled, previousNotificationThresholdMinutes);
        }

        #endregion

        #endregion

        #region Fields

        private readonly ISecurityService _securityService;
        /// <summary>
        /// This field is not readonly because UpdateConfigFile and UpgradeVersion replace it with a
        /// new instance before writing to the current configuration.
        /// </summary>
        private ICvConfigurationManager _configurationManager;
        private readonly IUpdateService _updateService;

        /// <summary>
        /// Lowest major treated as a previous version; both version checks start from it.
        /// </summary>
        private const int MaxPreviousVersion = 4;

        /// <summary>
        /// This is only the starting value; the constructor overwrites it with the installed
        /// software's major version.
        /// </summary>
        private readonly int _newMajorVersion = 7;

        #endregion
    }
}
