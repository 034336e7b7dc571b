/*
 * Reads and writes upper-cased appSettings keys in an executable configuration file whose path
 * each constructor builds. The opened Configuration is cached in static fields shared by every
 * instance. Get(key) returns the stored value or a default chosen per key, and when the key is
 * absent from the file it adds that default so later reads find it. Set updates an existing entry
 * and saves, or falls back to adding a new one. Because the cache is static, constructing any
 * instance clears it and repoints every instance at the new file path.
 */
using System;
using System.Configuration;
using System.Globalization;
using CV.Core;
using CV.Core.Services.Branding;
using CV.Data.Exceptions;
using CV.Data.Interfaces;

namespace CV.Data
{
    public class CvConfigurationManager : ICvConfigurationManager
    {
        /// <summary>
        /// Default returned for THEME when the stored value is empty or the key is absent; as a
        /// public static field, changing it affects every instance.
        /// </summary>
        public static string Theme = "Office 2016 Colorful";

        #region Private Members

        /// <summary>
        /// Filled lazily by the Configuration property and set to null by every constructor, so the
        /// most recently constructed instance decides which file all instances read.
        /// </summary>
        private static Configuration _configuration;
        /// <summary>
        /// Full path of the mapped file; the constructors must set it before Configuration is first
        /// read.
        /// </summary>
        private static string _exeConfigFilename;

        /// <summary>
        /// Opens the mapped file on first use and returns the cached object afterwards. Any
        /// failure, including an unset path, is rethrown as CvGeneralException carrying the file
        /// path and the original message, so callers never see the raw ArgumentNullException or
        /// configuration exception.
        /// </summary>
        private static Configuration Configuration
        {
            get
            {
                try
                {
                    if (_configuration == null)
                    {
                        if (string.IsNullOrEmpty(_exeConfigFilename)) throw new ArgumentNullException("_exeConfigFilename cannot be empty");
                        var configFile = new ExeConfigurationFileMap { ExeConfigFilename = _exeConfigFilename };
                        _configuration = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
                    }
                    return _configuration;
                }
                catch (Exception ex)
                {
                    throw new CvGeneralException($"Error al cargar el archivo \"{_exeConfigFilename}\". Descripcion: {ex.Message}");
                }
            }
        }
        #endregion


        #region Constructors

        /// <summary>
        /// The path is the local application folder with "JALRINIA.Manager" swapped for
        /// "JALRINIA.Interface", followed by StealthBrandingService.ProductName and " 7.exe.Config".
        /// A null application path becomes an empty prefix, leaving only the file name.
        /// </summary>
        public CvConfigurationManager()
        {
            _configuration = null;
            var exeConfigFilename = $"{StealthBrandingService.ProductName} 7.exe.Config";
            _exeConfigFilename = (CvSecurity.GetApplicationPath(CvSecurity.WorkMode.Local) ?? "").Replace("JALRINIA.Manager", "JALRINIA.Interface") + exeConfigFilename;
        }

        /// <summary>
        /// Same folder rule as the default constructor. The file name is appended without a
        /// separator, which works because GetApplicationPath ends a non-empty local path with a
        /// backslash.
        /// </summary>
        public CvConfigurationManager(string configFileName)
        {
            _configuration = null; 
            var path = CvSecurity.GetApplicationPath(CvSecurity.WorkMode.Local) ?? "";
            _exeConfigFilename = path.Replace("JALRINIA.Manager", "JALRINIA.Interface")+ configFileName;
        }

        /// <summary>
        /// The caller supplies the folder as well; it still goes through the "JALRINIA.Manager"
        /// replacement and must end with a separator itself, since none is inserted.
        /// </summary>
        public CvConfigurationManager(string path, string configFileName)
        {
            _configuration = null;
            _exeConfigFilename = path.Replace("JALRINIA.Manager", "JALRINIA.Interface") + configFileName;
        }
        #endregion


        #region Methods

        /// <summary>
        /// Other exceptions, such as CvGeneralException from an unloadable file, are not caught
        /// here and reach the caller.
        /// </summary>
        public string Get(CvConfigurationKey key)
        {
            string result;
            try
            {
                // GetKey throws NullReferenceException when the upper-cased key has no entry in
                // appSettings, and that exception is what routes control to the catch block below.
                result = GetKey(key);
                if (string.IsNullOrEmpty(result))
                {
                    switch (key)
                    {
                        case CvConfigurationKey.THEME:
                            result = Theme;
                            break;
                        
                            case CvConfigurationKey.FOTOENABLED:
                            result = "True";
                            break;
                        case CvConfigurationKey.CULTUREUI:
                            result = "es-MX";
                            break;
                        case CvConfigurationKey.CULTURE:
                            result = "es-MX";
                            break;
                        case CvConfigurationKey.AGENDACALENDARMODE:
                            result = "False";
                            break;
                            case CvConfigurationKey.ALLOWSHOWOTHERUSERSAGENDA:
                            result = "True";
                            break;
                        default:
                            result = string.Empty;
                            break;
                    }   
                }
               
            }
            catch (NullReferenceException)
            {
                switch (key)
                {
                    case CvConfigurationKey.THEME:
                        result = Theme;
                        break; 
                    case CvConfigurationKey.FOTOENABLED:
                        result = "True";                    
                        break;
                    case CvConfigurationKey.CULTUREUI:
                        result = "es-MX";
                        break;
                    case CvConfigurationKey.CULTURE:
                        result = "es-MX";
                        break;
                    case CvConfigurationKey.AGENDACALENDARMODE:
                        result = "False";
                        break;
                    case CvConfigurationKey.ALLOWSHOWOTHERUSERSAGENDA:
                        result = "True";
                        break;
                    default:
                        result = string.Empty;
                        break;
                }

                // AddKey swallows its own errors and returns false, so the default is returned
                // even when the save fails.
                AddKey(key, result);
            }

            return result;
        }

        /// <summary>
        /// A missing key makes the indexer return null, and reading .Value then throws. AddKey adds
        /// the key and saves it, and the early return skips a second save. An existing key is
        /// changed in memory, saved with forceSaveAll and then appSettings is refreshed.
        /// </summary>
        public void Set(CvConfigurationKey key, string value)
        {
            try
            {
                Configuration.AppSettings.Settings[key.ToString().ToUpper()].Value = value;
            }
            catch (NullReferenceException)
            {
                if (!AddKey(key, value))
                    throw new CvGeneralException($"Error al guardar la clave \"{key}\" en el archivo \"{_exeConfigFilename}\".");
                return;
            }

            Configuration.Save(ConfigurationSaveMode.Modified, true);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Reads through the static ConfigurationManager.GetSection rather than the mapped file,
        /// upper-casing the key. A missing section, a section that is not a NameValueCollection or
        /// a missing key all give an empty string. A ConfigurationErrorsException also creates an
        /// empty userCustomAppSettings.config in the application folder, and the method still
        /// returns empty; any other exception returns empty as well.
        /// </summary>
        public string Get(string section, string key)
        {
            string result = string.Empty;
            try
            {
                var collections = ConfigurationManager.GetSection(section) as System.Collections.Specialized.NameValueCollection;
                if (collections != null)
                {
                    result = collections[key.ToUpper()] ?? string.Empty;
                }
            }
            catch (Exception ex)
            {
                if (ex is ConfigurationErrorsException)
                {
                    TryToCreateFile();
                }
            }

            return result;
        }

        /// <summary>
        /// Passing false for useUserOverride ignores Windows user overrides of the date format. A
        /// stored culture name that is not recognised throws CultureNotFoundException.
        /// </summary>
        public string GetDateTimeFormatPattern()
        {
            var culture = new CultureInfo(Get(CvConfigurationKey.CULTURE), false);
            return culture.DateTimeFormat.ShortDatePattern;
        }

        /// <summary>
        /// Creates the file only when it is missing, and disposes the stream at once so the file is
        /// not left open. Every error is swallowed.
        /// </summary>
        private static void TryToCreateFile()
        {
            try
            {
                var path = CvSecurity.GetApplicationPath(CvSecurity.WorkMode.Local) ?? "";
                path = System.IO.Path.Combine(path, "userCustomAppSettings.config");
                if (!System.IO.File.Exists(path))
                {
                    System.IO.File.Create(path).Dispose();
                }
            }
            catch
            {
            }
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// The indexer returns null for an absent key, so dereferencing .Value throws
        /// NullReferenceException, which Get relies on. An entry whose value is null is rewritten
        /// as empty through Set.
        /// </summary>
        private string GetKey(CvConfigurationKey key)
        {
            var keyValue = Configuration.AppSettings.Settings[key.ToString().ToUpper()].Value;
            if (keyValue == null)
            {
                Set(key, string.Empty);
                return string.Empty;
            }
            return keyValue;
        }

        /// <summary>
        /// Adds the upper-cased key, saves and refreshes appSettings. Any exception returns false
        /// instead of propagating, and a true result means the save completed.
        /// </summary>
        private static bool AddKey(CvConfigurationKey key, string value)
        {
            var result = false;

            var keyToChange = key.ToString().ToUpper();
            if (string.IsNullOrEmpty(keyToChange)) return false;
            try
            {
                Configuration.AppSettings.Settings.Add(keyToChange, value);
                Configuration.Save(ConfigurationSaveMode.Modified, true);
                ConfigurationManager.RefreshSection("appSettings");
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }
        #endregion
    }
}
