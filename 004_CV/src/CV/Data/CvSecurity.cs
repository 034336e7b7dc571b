/*
 * Central access to the Firebird patient database and to paths and settings kept in the
 * configuration file. Each instance owns a CvConfigurationManager and one FbConnection. Connect
 * builds the connection string from the stored work mode: a local file under the application
 * folder, or a server name plus the install path. ExecuteNonQuery and TestConnection wrap a
 * Connect and Disconnect pair. Work mode, server name, install path, license key and dictionary
 * culture are read and written through the configuration manager. The static GetApplicationPath
 * supplies the local or UNC base folder that the other helpers build on.
 */
using System;
using System.IO;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using CV.Data.Interfaces;
using DevExpress.XtraSpellChecker;
using System.Globalization;
using CV.Core;
using CV.Data.DataProvider;
using CV.Core.Entities;
using CV.Data.Exceptions;
using CV.Data.Security;
namespace CV.Data
{
    public class CvSecurity
    {
        #region props and const
        public enum Database {  MiConsultorio = 0, Master, Main = MiConsultorio, Services = MiConsultorio }
        public enum WorkMode { Local = 0, Network, LocalMode = Local, Production = Local, CreateServerCopy = Local, Normal = Network }
        /// <summary>
        /// Connect currently assigns the same credentials to both members.
        /// </summary>
        public enum DatabaseUser { Sysdba=0, Reports }

        public static int AdminUserId { get { return 1; } }
        public static string AdminManagerPwd { get { return "ADMIN_MANAGER_PASSWORD"; } }
        private static string SharedFolderName { get { return "JALRINIA"; } }
        /// <summary>
        /// Decoded on each access, so every call returns a new array.
        /// </summary>
        private static byte[] EncryptionPassword { get { return Convert.FromBase64String("AAECAwQFBgcICQoLDA0ODw=="); } }
        /// <summary>
        /// Relative folder Data\Respaldos, built with Path.Combine.
        /// </summary>
        public static string RespaldoPath => Path.Combine("Data", "Respaldos");

        /// <summary>
        /// Created by the first Connect and reused by later calls on the same instance.
        /// </summary>
        public FbConnection Connection { get; private set; }
        public static string AppfolderName { get { return SharedFolderName; } }

        /// <summary>
        /// Taken once at construction from the local application folder; GetInstallPath falls back
        /// to it and saves it when no install path is stored.
        /// </summary>
        private readonly string _defaultInstallPath;
        private readonly ICvConfigurationManager _configurationManager;
        #endregion

        /// <summary>
        /// Creating the CvConfigurationManager here clears the shared static configuration cache
        /// and resets the file path to the default file.
        /// </summary>
        public CvSecurity()
        {
            _configurationManager = new CvConfigurationManager();
            _defaultInstallPath = GetApplicationPath(WorkMode.Local);
        }

        #region Establecer y Deshabilitar Conexion con la base de Datos
        /// <summary>
        /// Realiza la conexión con el servidor de Firebird
        /// </summary>
        public void Connect(Database oConnectionDatabase)
        {
            Connect(oConnectionDatabase, DatabaseUser.Sysdba);
        }

        /// <summary>
        /// The connection uses port 3050, pooling, dialect 3 and a 900-second timeout. In local
        /// mode it connects to localhost with the full path of Data\MiConsultorio.fdb under the
        /// application folder. In network mode, for server "SRV" and install path "C:\App\",
        /// Database becomes "SRV:C:\App\Data\MiConsultorio.fdb".
        /// </summary>
        public void Connect(Database oConnecionDatabase, DatabaseUser dbUser)
        {
            string user;
            string pass;
            if (dbUser == DatabaseUser.Reports)
            {
                user = "SYSDBA";
                pass = "masterkey";
            }
            else
            {
                user = "SYSDBA";
                pass = "masterkey";
            }

            // GetInstallPath may write to the configuration file, because it saves a default path
            // or an added trailing backslash.
            var installPath = GetInstallPath();
            installPath = string.IsNullOrEmpty(installPath) ? SharedFolderName : installPath;
            string source, database;
            var workMode = GetWorkMode();
            var fbConnection = new FbConnectionStringBuilder
            {
                UserID = user,
                Password = pass,
                ServerType = FbServerType.Default,
                Port = 3050,
                Pooling = true,
                Dialect = 3,
                ConnectionTimeout = 900
            };

            switch (oConnecionDatabase)
            {
                case Database.MiConsultorio:
                    switch (workMode)
                    {
                        case WorkMode.Local:
                            source = "localhost";
                            database = Path.Combine(GetApplicationPath(WorkMode.Local), "Data", "MiConsultorio.fdb");
                            fbConnection.DataSource = source;
                            fbConnection.Database = database;
                            break;
                        case WorkMode.Network:
                            source = GetServerName();
                            database = Path.Combine(installPath.TrimEnd('\\'), "Data", "MiConsultorio.fdb");
                            fbConnection.DataSource = source;
                            fbConnection.Database = $"{source}:{database}";
                            break;

                    }


                    break;
                case Database.Master:
                    fbConnection = null;
                    break;
                default:
                    break;
            }

            // The connection string takes effect only when Connection is first created, so an
            // existing Connection keeps the string it was built with even if the work mode or
            // server changes later.
            if (Connection == null)
            {
                Connection = new FbConnection(fbConnection.ToString());
            }
            if (Connection.State == ConnectionState.Closed)
            {
                if (Connection.ConnectionString == null)
                {
                    Connection = new FbConnection(fbConnection.ToString());
                }
                Connection.Open();
            }
        }
        
        /// <summary>
        /// Closes and disposes an open connection. With pooling on, the physical connection goes
        /// back to the pool rather than being closed at the server. An already closed connection is
        /// left as it is.
        /// </summary>
        public void Disconnect()
        {
            if (Connection == null || Connection.State == ConnectionState.Closed)
            {
                return;
            }

            Connection.Close();
            Connection.Dispose();
        }

        /// <summary>
        /// Clears every Firebird connection pool in the process, not only this instance's
        /// connection.
        /// </summary>
        public void CloseAllConnections()
        {
            FbConnection.ClearAllPools();
        }

        /// <summary>
        /// Returns true when Connect opens the connection and false on any exception; in both cases
        /// it disconnects before returning.
        /// </summary>
        public bool TestConnection()
        {
            bool retValue;
            try
            {
                Connect(Database.MiConsultorio);
                retValue = true;
                Disconnect();
            }
            catch
            {
                retValue = false;
                Disconnect();
            }

            return retValue;
        }

        #endregion

        #region Modo de Trabajo
        /// <summary>
        /// Only the exact upper-case strings "LOCAL" and "NETWORK" are recognised; an empty,
        /// lower-case or unknown value means Local. Reading an absent key also adds it to the file,
        /// through CvConfigurationManager.Get.
        /// </summary>
        public WorkMode GetWorkMode()
        {
            WorkMode retValue;
            var workModeConfig = _configurationManager.Get(CvConfigurationKey.CONNECTIONMODE);
            if (string.IsNullOrEmpty(workModeConfig))
                retValue = WorkMode.Local;
            else
                switch (workModeConfig)
                {
                    case "LOCAL":
                        retValue = WorkMode.Local;
                        break;
                    case "NETWORK":
                        retValue = WorkMode.Network;
                        break;
                    default:
                        retValue = WorkMode.Local;
                        break;
                }

            return retValue;
        }

        /// <summary>
        /// WorkMode has only two members, so the stored string is always "LOCAL" or "NETWORK".
        /// </summary>
        public void SetWorkMode(WorkMode workMode)
        {
            string workModeConfig = string.Empty;
            if (workMode == WorkMode.Local) workModeConfig = "LOCAL";
            if (workMode == WorkMode.Network) workModeConfig = "NETWORK";
            _configurationManager.Set(CvConfigurationKey.CONNECTIONMODE, workModeConfig);
        }

        /// <summary>
        /// Creating a new CvConfigurationManager here resets the shared configuration cache to the
        /// default file for every instance.
        /// </summary>
        public static string GetServerName()
        {
            var configurationManager = new CvConfigurationManager();
            return configurationManager.Get(CvConfigurationKey.SERVERNAME);
        }

        public void SetServerName(string serverName)
        {
            _configurationManager.Set(CvConfigurationKey.SERVERNAME, serverName);
        }

        public string GetApplicationPath()
        {
            return GetApplicationPath(GetWorkMode());
        }

        /// <summary>
        /// Local mode takes the folder of the executing assembly's first module and ensures it ends
        /// with a backslash. Network mode returns "\\server\JALRINIA\". The project-folder
        /// replacements then map, for example, "C:\src\GALLANIX.Manager\bin\" to
        /// "C:\src\GALLANIX.Interface\bin\".
        /// </summary>
        public static string GetApplicationPath(WorkMode workMode)
        {

            string result;
            if (workMode == WorkMode.Local)
            {
                result = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                if (result != null && (result != "" && result[result.Length - 1] != Path.DirectorySeparatorChar))
                {
                    result = result + Path.DirectorySeparatorChar;
                }
            }
            else
            {
                result = "\\\\" + GetServerName() + "\\" + SharedFolderName + "\\";
            }

            if (result != null)
            {
                result = result.Replace("GALLANIX.PasswordReset", "GALLANIX.Interface");
                result = result.Replace("GALLANIX.Manager", "GALLANIX.Interface");
                result = result.Replace("GALLANIX.Importer", "GALLANIX.Interface");
            }

            return result;
        }

        /// <summary>
        /// Builds one table named "TABLE" with a zero-based sequential ID and COMPUTERNAME in list
        /// order. AcceptChanges marks the rows Unchanged, so they are not reported as added rows.
        /// </summary>
        public DataSet GetNetworkComputers(List<string> listComputers)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable("TABLE"));
            DataColumn cId = new DataColumn("ID", Type.GetType("System.Int32"));
            DataColumn cComputerName = new DataColumn("COMPUTERNAME", Type.GetType("System.String"));

            ds.Tables["TABLE"].Columns.Add(cId);
            ds.Tables["TABLE"].Columns.Add(cComputerName);

            int i = 0;
            foreach (string str in listComputers)
            {
                DataRow dRow = ds.Tables["TABLE"].NewRow();
                dRow["ID"] = i++;
                dRow["COMPUTERNAME"] = str;
                ds.Tables["TABLE"].Rows.Add(dRow);
            }

            ds.AcceptChanges();
            return ds;
        }

        public string GetComputerName()
        {
            return Environment.MachineName;
        }

        #endregion

        #region Licencia
        public string GetLicenseKey()
        {
            return _configurationManager.Get(CvConfigurationKey.LICENSEKEY);
        }

        public string GetActivationKey()
        {
            return _configurationManager.Get(CvConfigurationKey.ACTIVATIONKEY);
        }

        public void SetLicenseKey(string licenseKey)
        {
            _configurationManager.Set(CvConfigurationKey.LICENSEKEY, licenseKey);
        }

        /// <summary>
        /// The result is whatever ActivacionDataProvider.IsValid reports after
        /// ValidateLicense(false); the Activacion object is disposed when the using block ends.
        /// </summary>
        public bool IsLicenseKeyValid(string licenseKey)
        {
            bool result;
            using (var license = new Activacion())
            {
                license.LicenseKey = licenseKey;
                var activacionProvider = new ActivacionDataProvider();
               
                activacionProvider.ValidateLicense(false);
                result = activacionProvider.IsValid();
            }

            return result;
        }
        #endregion

        /// <summary>
        /// An empty stored value is replaced by the path captured at construction and saved. A
        /// missing trailing backslash is added and saved too, so "C:\App" is written back as
        /// "C:\App\". Either case makes this getter write to the configuration file.
        /// </summary>
        public string GetInstallPath()
        {
            var installPath = _configurationManager.Get(CvConfigurationKey.MIINSTALLPATH);
            if (string.IsNullOrEmpty(installPath))
            {
                installPath = _defaultInstallPath;
                SetInstallPath(installPath);
            }
            if (installPath.LastIndexOf("\\") != (installPath.Length - 1))
            {
                installPath = installPath + "\\";
                SetInstallPath(installPath);
            }

            return installPath;
        }

        public void SetInstallPath(string path)
        {
            _configurationManager.Set(CvConfigurationKey.MIINSTALLPATH, path);
        }

        /// <summary>
        /// Creates the target folder when needed, copies the matching files, and recurses into
        /// every source subfolder when asked, applying searchPattern at each level. When
        /// overwriteTarget is false, copying onto an existing file throws.
        /// </summary>
        public static void CopyAll(DirectoryInfo source, DirectoryInfo target, bool overwriteTarget, string searchPattern, bool copySubDirectories)
        {
            if(!Directory.Exists(target.FullName))
            {
                Directory.CreateDirectory(target.FullName);
            }
            
            var fileInfos = !string.IsNullOrEmpty(searchPattern) ? source.GetFiles(searchPattern) : source.GetFiles();
            foreach (FileInfo fi in fileInfos)
            {
                fi.CopyTo(Path.Combine(target.ToString(), fi.Name), overwriteTarget);
            }

            if (copySubDirectories)
            {
                foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
                {
                    DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
                    CopyAll(diSourceSubDir, nextTargetSubDir, overwriteTarget, searchPattern, copySubDirectories);
                }
            }
        }   

        /// <summary>
        /// Deletes only when the folder exists; deleting a non-empty folder without recursive
        /// throws.
        /// </summary>
        public static void DeleteDirectory(DirectoryInfo dir,bool recursive)
        {
            if(dir.Exists)
            {
                dir.Delete(recursive);
            }
        }

        /// <summary>
        /// Returns the first folder below startPath, searched depth first, whose name matches
        /// directorytoSearch, ignoring case under the current culture. When none matches it returns
        /// the DirectoryInfo for startPath itself.
        /// </summary>
        public DirectoryInfo GetDirectoryPath(string startPath, string directorytoSearch)
        {
            var dir = new DirectoryInfo(startPath);

            if (Directory.Exists(startPath))
            {

                foreach (var foundDir in dir.GetDirectories())
                {
                    if (foundDir.Name.Equals(directorytoSearch, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return foundDir;
                    }

                    var subResult = GetDirectoryPath(foundDir.FullName, directorytoSearch);
                    if (!subResult.FullName.Equals(foundDir.FullName, StringComparison.OrdinalIgnoreCase))
                    {
                        return subResult;
                    }
                }
            }


            return dir;
        }


        /// <summary>
        /// Event handler that writes each Firebird service output message to the console.
        /// </summary>
        public static void ServiceOutput(object sender, ServiceOutputEventArgs e)
        {
            Console.WriteLine(e.Message);
        }

        /// <summary>
        /// Get already defaults CULTUREUI to "es-MX"; this check keeps the same default if an empty
        /// value comes back anyway.
        /// </summary>
        public string GetDictionaryCulture()
        {
            var culture = _configurationManager.Get(CvConfigurationKey.CULTUREUI);
            if (string.IsNullOrEmpty(culture)) culture = "es-MX";
            return culture;
        }

        /// <summary>
        /// Returns a path without extension, such as "&lt;app&gt;ES\Diccionarios\es-MX\es-MX". It
        /// uses the work-mode application path, so network mode points at the server share.
        /// </summary>
        public string GetDictionaryPath()
        {
            var culture = GetDictionaryCulture();
            return $@"{GetApplicationPath()}ES\Diccionarios\{culture}\{culture}";
        }

        /// <summary>
        /// Points the dictionary at the .dic word file and the .aff grammar file for the same
        /// culture.
        /// </summary>
        public SpellCheckerOpenOfficeDictionary InitializeDictionary()
        {
            var path = GetDictionaryPath();
            var culture = GetDictionaryCulture();
            var dictionary = new SpellCheckerOpenOfficeDictionary();
            dictionary.DictionaryPath = path + ".dic";
            dictionary.GrammarPath = path + ".aff";
            dictionary.Culture = new CultureInfo(culture);
            return dictionary;
        }

        /// <summary>
        /// Opens the connection, runs the text exactly as given as a single statement, and
        /// disconnects in finally, so the connection is closed even when the statement throws.
        /// </summary>
        public void ExecuteNonQuery(string sql)
        {
            Connect(Database.MiConsultorio);
            var comando = new FbCommand(sql,Connection){
                CommandType = CommandType.Text,
                CommandText = sql
            };

            try
            {
                comando.ExecuteNonQuery();
            }
            finally
            {
                comando.Dispose();
                Disconnect();
            }
        }

        public byte[] GetEncryptionPassword()
        {
            return EncryptionPassword;
        }

        public static string DefaultPassword()
        {
            return "1234567";
        }

    }
}
