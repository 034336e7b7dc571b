/*
 * Checks and manages the application's software license through the QLM licensing library. The
 * constructor builds a license object and validates the key held by CvSecurity, which fills the
 * shared Activacion result and picks a LicenseService for the detected edition. Activation,
 * release and illegal-computer checks call a licensing web service; their outcomes are written
 * back to Activacion, to CvSecurity's stored key and to configuration. NeedsActivation and
 * NeedsActivationAgenda compare patient and appointment counts with that service's limits. Each
 * IsIllegalComputer check is logged through LicenseCheckDataProvider, and the age of the last
 * logged check decides whether the server is contacted again.
 */
using System;
using CV.Core.Services.Branding;
using System.Collections.Generic;
using System.Net;
using CV.Core;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Data.Classes;
using CV.Data.DataProvider.License;
using CV.Data.Model;
using InteractiveStudios.QlmLicenseLib;
using System.Data;

namespace CV.Data.DataProvider
{
    /// <summary>
    /// Each instance owns its own license object and Activacion, but writes its collaborators into
    /// static fields, so creating a second instance replaces the helpers that every instance uses.
    /// </summary>
    public sealed class ActivacionDataProvider : IDisposable
    {
        #region Private Members

        /// <summary>
        /// The shared demo key. ValidateLicense and IsSubscription compare against it so it is
        /// never saved over a real key or counted as a subscription. SetDemoKey writes it whenever
        /// a license is released or rejected.
        /// </summary>
        private const string _demoKey = "DEMO-LICENSE-KEY-PLACEHOLDER";

        // CLIENTS MUST CHANGE THESE CONSTANTS
        private const string QlmWebServiceUrl = "http://licensing.example/Qlm/QlmService.asmx";
        private const string QlmVersion = "5.0.00";
        private const string QlmPublicKey = "QLM_PUBLIC_KEY_PLACEHOLDER";
        private const int CvMajorVersion = 7;
        private const int CvMinorVersion = 0;
        private const string QlmEncryptionKey = "QLM_ENCRYPTION_KEY_PLACEHOLDER";
        private const string QlmPersistanceKey = "QLM_PERSISTENCE_KEY_PLACEHOLDER";
        private const int QlmProductId = 3;
        private const string QlmCommunicationEncryptionKey = "QLM_COMMUNICATION_KEY_PLACEHOLDER";

        /// <summary>
        /// These four fields are static and are reassigned by every constructor, and
        /// _licenseService by every ValidateLicense call, so the latest instance or validation
        /// decides what all instances see.
        /// </summary>
        private static CvSecurity _cvSecurity;
        private static CvConfigurationManager _cvConfigurationManager;
        private static LicenseCheckDataProvider _licenseCheckDataProvider;
        private static ILicenseService _licenseService;

        /// <summary>
        /// Built once per instance from the branding service; InitLicense registers the product
        /// under this name.
        /// </summary>
        private readonly string QlmProductName = $"{StealthBrandingService.ProductName} 7.0";
        private QlmLicense _license;

        /// <summary>
        /// Holds the outcome of the latest validate, activate or deactivate call. Those methods
        /// update it in place and ActivateLicense and DeactivateLicense return the same object.
        /// </summary>
        public Activacion Activacion;

        #endregion

        public static string DemoKey => _demoKey;

        #region Constructor

        /// <summary>
        /// The order matters. The helpers must exist before InitLicense and GetCurrentLicense use
        /// them, and Activacion must exist before GetCurrentLicense writes its LicenseKey.
        /// </summary>
        public ActivacionDataProvider()
        {
            _cvConfigurationManager = new CvConfigurationManager();
            _licenseCheckDataProvider = new LicenseCheckDataProvider();
            _cvSecurity = new CvSecurity();

            InitLicense();
            Activacion = new Activacion();
            GetCurrentLicense();
        }

        /// <summary>
        /// Loads the stored key into Activacion and validates it without saving. This refreshes
        /// Status, Message, Type and the shared license service.
        /// </summary>
        public void GetCurrentLicense()
        {
            var key = _cvSecurity.GetLicenseKey();

            Activacion.LicenseKey = key;
            ValidateLicense(false);
        }

        /// <summary>
        /// Reads the status cached by the last ValidateLicense, not a fresh status from the license
        /// object.
        /// </summary>
        public bool IsPermanent()
        {
            return IsTrue((int)Activacion.Status, (int)ELicenseStatus.EKeyPermanent);
        }

        #endregion

        /// <summary>
        /// Only drops the license object. Any later call that reaches _license on this instance
        /// will throw a NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            _license = null;
        }

        #region Private Functions

        /// <summary>
        /// Creates a new license object each time, so status from any earlier validation is
        /// discarded.
        /// </summary>
        private void InitLicense()
        {
            _license = new QlmLicense();
            _license.DefineProduct(3, QlmProductName, 7, 0, QlmEncryptionKey, QlmPersistanceKey);
            _license.Version = QlmVersion;
            _license.PublicKey = QlmPublicKey;
            _license.CommunicationEncryptionKey = QlmCommunicationEncryptionKey;
        }

        /// <summary>
        /// Validate License code
        /// </summary>
        /// <param name="saveLicenseKey">If we need save license key in file or not</param>
        /// <returns></returns>
        public bool ValidateLicense(bool saveLicenseKey)
        {
            // The result is true only for an unexpired demo key or a permanent key that is not of
            // the Activation type. Every other outcome returns false, but still updates
            // Activacion.
            bool retVal = false;
            // Starts each validation from a freshly defined license so that no state carries over
            // from a previous key.
            InitLicense();

            var computerName = _cvSecurity.GetComputerName();
            var msg = _license.ValidateLicenseEx(Activacion.LicenseKey, computerName);

            var status = (int)_license.GetStatus();
            // Any invalid, wrong-product, wrong-version, wrong-machine or tampered flag skips both
            // branches and leaves retVal false.
            if (!IsTrue(status, (int)ELicenseStatus.EKeyInvalid) &&
                !IsTrue(status, (int)ELicenseStatus.EKeyProductInvalid) &&
                !IsTrue(status, (int)ELicenseStatus.EKeyVersionInvalid) &&
                !IsTrue(status, (int)ELicenseStatus.EKeyMachineInvalid) &&
                !IsTrue(status, (int)ELicenseStatus.EKeyTampered))
            {
                // Demo-flagged keys other than DemoKey are saved here whether or not
                // saveLicenseKey was requested.
                if (IsTrue(status, (int)ELicenseStatus.EKeyDemo))
                {
                    if (!IsTrue(status, (int)ELicenseStatus.EKeyExpired))
                    {
                        //Check to make sure this is not a demo license key, if it is then do not overwrite it.
                        if (Activacion.LicenseKey != DemoKey)
                            SaveLicenceKey();

                        retVal = true;
                    }
                }
                else if (IsTrue(status, (int)ELicenseStatus.EKeyPermanent))
                {
                    retVal = true;
                    // A permanent key of the Activation type reports NeedsActivation and returns
                    // false, so it must still go through ActivateLicense.
                    if (_license.LicenseType == ELicenseType.Activation)
                    {
                        Activacion.NeedsActivation = true;
                        retVal = false;
                    }
                    else
                    {
                        if (saveLicenseKey)
                            SaveLicenceKey();
                    }
                }
            }

            // Status and Message are written on every path, including failures, so callers can
            // read why validation returned false.
            Activacion.Status = _license.GetStatus();
            Activacion.Message = msg;

            // The edition is recomputed after every validation, and the static service is
            // replaced, which changes the limits used by NeedsActivation and
            // NeedsActivationAgenda.
            var licenseType = GetLicenseType();
            _licenseService = new LicenseService(licenseType);
            Activacion.Type = licenseType;

            return retVal;
        }

        /// <summary>
        /// Editions are tested in a fixed order in feature set 0. If several edition features are
        /// enabled, the first match wins, SoloDoctor before Professional before Elite. With none
        /// enabled the result is Principiante.
        /// </summary>
        private LicenseType GetLicenseType()
        {
            if (IsFeatureEnabled(0, (int)AccessFunctions.IsSoloDoctorEdition))
                return LicenseType.SoloDoctor;

            if (IsFeatureEnabled(0, (int)AccessFunctions.IsProfesionalEdition))
                return LicenseType.Professional;

            if (IsFeatureEnabled(0, (int)AccessFunctions.IsEliteEdition))
                return LicenseType.Elite;

            return LicenseType.Principiante;
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// True when all bits of one value are contained in the other. For example, IsTrue(6, 2)
        /// gives 6 &amp; 2 = 2, which equals nVal2, so it is true. IsTrue(2, 6) gives 2, which
        /// equals nVal1, so it is also true. IsTrue(5, 2) gives 0, which matches neither, so it is
        /// false. A zero argument always yields true because 0 &amp; x is 0.
        /// </summary>
        public bool IsTrue(int nVal1, int nVal2)
        {
            if ((nVal1 & nVal2) == nVal1 || (nVal1 & nVal2) == nVal2)
                return true;

            return false;
        }

        /// <summary>
        /// Gets the duration of a license in days.
        /// </summary>
        /// <returns></returns>
        public int Duration()
        {
            return _license.Duration;
        }

        /// <summary>
        /// Gets the number of days left to evaluate the software.
        /// </summary>
        /// <returns>The number of days left</returns>
        public int DaysLeft()
        {
            return _license.DaysLeft;
        }

        /// <summary>
        /// Gets whether the license is an evaluation license.
        /// </summary>
        /// <returns></returns>
        public bool IsEvaluation()
        {
            // Besides the library's evaluation flag, this requires the key in Activacion to match
            // the stored key. A key that was just activated but not yet saved therefore does not
            // count as an evaluation.
            return _license.IsEvaluation() && Activacion.LicenseKey == _cvSecurity.GetLicenseKey();
        }

        /// <summary>
        /// Gets whether a license is valid or not.
        /// </summary>
        /// <returns>If true, the license is valid; Otherwise; Invalid.</returns>
        public bool IsValid()
        {
            return _license.IsValid();
        }

        /// <summary>
        /// Gets the expiry date of the license.
        /// </summary>
        /// <returns></returns>
        public DateTime ExpiryDate()
        {
            return _license.ExpiryDate;
        }

        /// <summary>
        /// Gets the license status from the local license validation.
        /// </summary>
        /// <returns>An integer that is the combined result status from the QLM Engine.</returns>
        public int GetStatus()
        {
            return (int)_license.GetStatus();
        }

        /// <summary>
        /// Gets whether a license is expired or not.
        /// </summary>
        /// <returns>Returns 'true' if license is expired, otherwise; it returns 'False'.</returns>
        public bool IsExpired()
        {
            var status = (int)_license.GetStatus();
            return IsTrue(status, (int)ELicenseStatus.EKeyExpired);
        }

        /// <summary>
        /// Gets whether a license is subscription or not.
        /// </summary>
        /// <returns>Returns 'true' if license is subscription, otherwise; it returns 'False'.</returns>
        public bool IsSubscription()
        {
            bool retVal = false;

            // A subscription here is an evaluation license whose key is anything other than the
            // shared demo key.
            if (IsEvaluation() && Activacion.LicenseKey != DemoKey)
                retVal = true;

            return retVal;
        }

        /// <summary>
        /// Gets whether a license is tampered or not.
        /// </summary>
        /// <returns>Returns 'true' if license is tampered, otherwise; it returns 'False'.</returns>
        public bool IsKeyTampered()
        {
            var status = (int)_license.GetStatus();
            return IsTrue(status, (int)ELicenseStatus.EKeyTampered);
        }

        /// <summary>
        /// Determine if a feature is enabled in the current license. If so, it will return true; otherwise it will return false.
        /// </summary>
        /// <param name="featureSet">The feature set for the given feature.</param>
        /// <param name="featureId">The feature ID for the given feature.</param>
        /// <returns>Returns 'true' if feature is enabled; Otherwise; 'False'.</returns>
        public bool IsFeatureEnabled(int featureSet, int featureId)
        {
            // Lookups go to the license object most recently created by InitLicense, which
            // ValidateLicense rebuilds.
            return _license.IsFeatureEnabledEx(featureSet, featureId);
        }

        /// <summary>
        /// Activate license
        /// </summary>
        /// <param name="activationKey">Activation Key</param>
        /// <param name="userData">User known data for estatistics</param>
        /// <param name="affiliateId">Affiliate ID</param>
        /// <returns>Activacion entity</returns>
        public Activacion ActivateLicense(string activationKey, string userData, string affiliateId)
        {
            string resultsXml;
            var computerName = _cvSecurity.GetComputerName();
            // The computer name is passed as both the computer identifier and the computer name.
            // The server's reply arrives as XML in resultsXml.
            _license.ActivateLicenseEx(QlmWebServiceUrl, activationKey, computerName, computerName, QlmVersion, userData, affiliateId, out resultsXml);

            ILicenseInfo licenseInfo = new LicenseInfo();
            var message = string.Empty;
            // Only a successfully parsed reply replaces the key in Activacion, and the key is not
            // written to storage here. On a parse failure the old key stays and only the message
            // changes.
            if (_license.ParseResults(resultsXml, ref licenseInfo, ref message))
                Activacion.LicenseKey = licenseInfo.ComputerKey;

            Activacion.Message = message;

            // The activation key is recorded even when parsing failed.
            // WasActivatedOverTheInternet, GetLicenseRecords and IsIllegalComputer all read this
            // setting.
            _cvConfigurationManager.Set(CvConfigurationKey.LastActivationKey, activationKey);

            return Activacion;
        }

        /// <summary>
        /// Deactivate license
        /// </summary>
        /// <param name="activationKey">Activation key</param>
        /// <returns>Activacion entity</returns>
        public Activacion DeactivateLicense(string activationKey)
        {
            var licenseReleased = false;

            string resultsXml;
            var computerName = _cvSecurity.GetComputerName();
            _license.ReleaseLicense(QlmWebServiceUrl, activationKey, computerName, out resultsXml);

            ILicenseInfo licenseInfo = new LicenseInfo();
            var message = string.Empty;
            if (_license.ParseResults(resultsXml, ref licenseInfo, ref message))
            {
                // A release counts as successful either by the parsed status text or by an exact
                // match of the server message built from the same key and computer name. Any
                // difference in that text falls through to the failure message.
                if (licenseInfo.Status.Equals("success") || message == $"ActivationKey {activationKey} has been released for computer id: {computerName}.")
                {
                    message = "La licencia ha sido desactivada exitosamente.";
                    // After a release the key in memory is cleared, the status becomes demo and
                    // the stored key is replaced with DemoKey, so the next GetCurrentLicense
                    // validates the demo key.
                    Activacion.LicenseKey = string.Empty;
                    Activacion.Status = ELicenseStatus.EKeyDemo;
                    SetDemoKey();
                    licenseReleased = true;
                }
            }

            // Covers both an unparseable reply and a parsed reply that did not report success.
            if (!licenseReleased)
            {
                message = $"La licencia {activationKey} no pudo ser desactivada.";
            }

            Activacion.Message = message;

            return Activacion;
        }

        /// <summary>
        /// Checks the current license key and sets the demo key if the one currently installed is outdated
        /// </summary>
        public void UpdateDemoKey()
        {
            var currentLicenseKey = _cvSecurity.GetLicenseKey();
            // With no stored key there is nothing to compare, so the stored key is left as it is.
            if (string.IsNullOrEmpty(currentLicenseKey))
            {
                return;
            }

            if (IsPreviousDemoKey(currentLicenseKey))
            {
                SetDemoKey();
            }
        }

        public void SetDemoKey()
        {
            _cvSecurity.SetLicenseKey(DemoKey);
        }

        /// <summary>
        /// Search in database if the license code is used in database
        /// </summary>
        /// <param name="currentDemoKey">last license code</param>
        /// <returns>true - if the database contains record, false - if not</returns>
        private static bool IsPreviousDemoKey(string currentDemoKey)
        {
            var lastDemokey = false;
            return lastDemokey;
        }

        /// <summary>
        /// Gets whether a license is piracy or not.
        /// </summary>
        /// <returns></returns>
        public bool IsPiratedKey()
        {
            var retVal = false;

            return retVal;
        }

        /// <summary>
        /// Determine if the license was activated over the internet (or it's just the License Key has been copied).
        /// </summary>
        /// <returns></returns>
        public bool WasActivatedOverTheInternet()
        {
            // Relies only on the setting that ActivateLicense writes. Any non-empty value counts,
            // whatever the activation's outcome.
            var activationKey = _cvConfigurationManager.Get(CvConfigurationKey.LastActivationKey);
            return !string.IsNullOrEmpty(activationKey);
        }

        public List<QlmLicenseData> GetLicenseRecords()
        {
            var activationKey = _cvConfigurationManager.Get(CvConfigurationKey.LastActivationKey);
            var message = string.Empty;
            var resultsXml = string.Empty;
            // The stored activation key is embedded in a filter expression, with single quotes
            // doubled so the value stays inside the quoted literal. A null key yields an empty
            // literal.
            _license.GetDataSet(QlmWebServiceUrl, $" ActivationKey='{activationKey?.Replace("'", "''")}'", ref resultsXml, ref message);
            // The XML reply is turned into a DataTable with one row per license record, which is
            // then mapped field by field.
            var licensedata = resultsXml.ConvertXmlToDataTable();
            var licenseList = new List<QlmLicenseData>();
            
            foreach(DataRow row in licensedata.Rows)
            {
                // Each column named below must exist in the table, or the indexer throws. DBNull
                // becomes an empty string for text, null for numbers and dates, and false for
                // flags.
                QlmLicenseData licenseTable = new QlmLicenseData
                {
                    ActivationCount = row["ActivationCount"] == DBNull.Value ? string.Empty : row["ActivationCount"].ToString(),
                    ActivationDate = row["ActivationDate"] == DBNull.Value ? new DateTime?() : Convert.ToDateTime(row["ActivationDate"]),
                    ActivationKey = row["ActivationKey"] == DBNull.Value ? string.Empty : row["ActivationKey"].ToString(),
                    AffiliateId = row["AffiliateId"] == DBNull.Value ? string.Empty : row["AffiliateId"].ToString(),
                    AvailableLicenses = row["AvailableLicenses"] == DBNull.Value ? new int?() : Convert.ToInt32(row["AvailableLicenses"]),
                    ClientVersion = row["ClientVersion"] == DBNull.Value ? string.Empty : row["ClientVersion"].ToString(),
                    Comment = row["Comment"] == DBNull.Value ? string.Empty : row["Comment"].ToString(),
                    ComputerId = row["ComputerId"] == DBNull.Value ? string.Empty : row["ComputerId"].ToString(),
                    ComputerKey = row["ComputerKey"] == DBNull.Value ? string.Empty : row["ComputerKey"].ToString(),
                    ComputerName = row["ComputerName"] == DBNull.Value ? string.Empty : row["ComputerName"].ToString(),
                    Disabled = (row["Disabled"] != DBNull.Value && Convert.ToBoolean(row["Disabled"])),
                    FloatingSeats = row["FloatingSeats"] == DBNull.Value ? new int?() : Convert.ToInt32(row["FloatingSeats"]),
                    GenericLicense = (row["GenericLicense"] != DBNull.Value && Convert.ToBoolean(row["GenericLicense"])),
                    Id = row["Id"] == DBNull.Value ? new int?() : Convert.ToInt32(row["Id"]),
                    LastAccessedDate = row["LastAccessedDate"] == DBNull.Value ? new DateTime?() : Convert.ToDateTime(row["LastAccessedDate"]),
                    MaintenancePlanNotification = (row["MaintenancePlanNotification"] != DBNull.Value && Convert.ToBoolean(row["MaintenancePlanNotification"])),
                    MaintenanceRenewalDate = row["MaintenanceRenewalDate"] == DBNull.Value ? new DateTime?() : Convert.ToDateTime(row["MaintenanceRenewalDate"]),
                    MajorVersion = row["MajorVersion"] == DBNull.Value ? string.Empty : row["MajorVersion"].ToString(),
                    MinorVersion = row["MinorVersion"] == DBNull.Value ? string.Empty : row["MinorVersion"].ToString(),
                    NumLicenses = row["NumLicenses"] == DBNull.Value ? new int?() : Convert.ToInt32(row["NumLicenses"]),
                    OrderDate = row["OrderDate"] == DBNull.Value ? new DateTime?() : Convert.ToDateTime(row["OrderDate"]),
                    OrderId = row["OrderId"] == DBNull.Value ? string.Empty : row["OrderId"].ToString(),
                    OrderStatus = row["OrderStatus"] == DBNull.Value ? new long?() : Convert.ToInt64(row["OrderStatus"]),
                    ProductId = row["ProductId"] == DBNull.Value ? new int?() : Convert.ToInt32(row["ProductId"]),
                    ReceiptId = row["ReceiptId"] == DBNull.Value ? string.Empty : row["ReceiptId"].ToString(),
                    ReleaseCount = row["ReleaseCount"] == DBNull.Value ? new int?() : Convert.ToInt32(row["ReleaseCount"]),
                    ReleaseDate = row["ReleaseDate"] == DBNull.Value ? new DateTime?() : Convert.ToDateTime(row["ReleaseDate"]),
                    SubscriptionExpiryDate = row["SubscriptionExpiryDate"] == DBNull.Value ? new DateTime?() : Convert.ToDateTime(row["SubscriptionExpiryDate"]),
                    UserData1 = row["UserData1"] == DBNull.Value ? string.Empty : row["UserData1"].ToString(),
                    UserId = row["ID"] == DBNull.Value ? new int?() : Convert.ToInt32(row["ID"])
                };

                licenseList.Add(licenseTable);
            }
            return licenseList;
        }
        public QlmCustomerInfo GetCustomerInfo(int userId)
        {
            string message;
            // Asks the service for customers whose CustomerId equals the given id. The message
            // output is not used.
            var customerInfo = _license.GetCustomersInfo(QlmWebServiceUrl, "CustomerId", "=", userId.ToString(), out message);

            var customerData = new QlmCustomerInfo();

            // With no result set, no "Table" table or no rows, an empty QlmCustomerInfo is
            // returned with default values.
            if (customerInfo != null && customerInfo.Tables["Table"] != null && customerInfo.Tables["Table"].Rows != null && customerInfo.Tables["Table"].Rows.Count > 0)
            {

                var rows = customerInfo.Tables["Table"].Rows;
                if (rows != null)
                {
                    // Only the first matching row is used. UserId is copied from the argument
                    // rather than read from the row.
                    var row = rows[0];
                    customerData.UserId = userId;
                    customerData.FullName = row["FullName"] == DBNull.Value ? string.Empty : row["FullName"].ToString();
                    customerData.Email = row["Email"] == DBNull.Value ? string.Empty : row["Email"].ToString();
                }
            }

            return customerData;
        }

        /// <summary>
        /// Vefifica si la aplicacion necesita activacion
        /// </summary>
        /// <param name="noOfCurrentExpedientes"></param>
        /// <returns></returns>
        public bool NeedsActivation(out int noOfCurrentExpedientes)
        {
            // Refresh license just in "desperate" situation
            if (!IsValid())
            {
                // An invalid license falls back to the demo key and revalidates, which also
                // replaces the shared license service with the demo edition's limits before the
                // count is compared.
                SetDemoKey();
                GetCurrentLicense();
            }

            var pacienteDataProvider = new PacienteDataProvider();
            noOfCurrentExpedientes = pacienteDataProvider.GetTotalNoOfExpedientes();
            // The limit is inclusive. With a maximum of 50 and 50 existing records the result is
            // true, so activation is needed once the count reaches the limit.
            return noOfCurrentExpedientes >= _licenseService.GetMaxNoOfExpedientes();
        }

        public bool NeedsActivationAgenda(int currentMonth, int currentYear, out int noOfAppointmentsThisMonth)
        {
            // Refresh license just in "desperate" situation
            if (!IsValid())
            {
                // Same fallback as NeedsActivation: an invalid license is replaced by the demo key
                // before the monthly limit is looked up.
                SetDemoKey();
                GetCurrentLicense();
            }

            var pacienteDataProvider = new PacienteDataProvider();
            noOfAppointmentsThisMonth = pacienteDataProvider.GetAppointmentsByMonthYear(currentMonth, currentYear);
            // True when the appointments counted for the given month and year reach the license
            // service's monthly maximum.
            return noOfAppointmentsThisMonth >= _licenseService.GetMaxNoOfConsultasPerMonth();
        }

        public bool IsPermanentOrNonExpiredSubscription()
        {
            // Because && binds tighter than ||, this reads as (permanent and not evaluation) or
            // (subscription and not expired).
            return IsPermanent() && !IsEvaluation() || IsSubscription() && !IsExpired();
        }

        public bool IsIllegalComputer()
        {
            // Only permanent or active subscription licenses are checked. All others are reported
            // as legal without contacting the server or logging.
            if (!IsPermanentOrNonExpiredSubscription())
                return false;

            try
            {
                var lastCheck = _licenseCheckDataProvider.GetLastCheckDate();
                // A logged check less than 21 days old skips the online check. A check dated
                // exactly 21 days ago still counts as recent because its date plus 21 days equals
                // today.
                if (lastCheck.CheckDate.AddDays(21) >= DateTime.Today)
                    return false;
            }
            catch
            {
                // If the last check cannot be read, the result is false and nothing is logged, so
                // the online check is not attempted.
                return false;
            }

            // Each early exit below logs the reason and returns false, so a missing activation or
            // license key never marks the computer as illegal.
            if (!WasActivatedOverTheInternet())
                return IsIllegalComputerLog(false, "NonInternetKey", "No fue posible conectarse a Internet.", true, true);

            var activationKey = _cvConfigurationManager.Get(CvConfigurationKey.LastActivationKey);
            if (string.IsNullOrEmpty(activationKey))
                return IsIllegalComputerLog(false, "NoActivationKey", "No se pudo encontrar el numero de activacion.", true, true);

            var licenseKey = _cvConfigurationManager.Get(CvConfigurationKey.LicenseKey);
            if (string.IsNullOrEmpty(licenseKey))
                return IsIllegalComputerLog(false, "NoLicenseKey", "No se pudo encontrar el numero de licencia.", true, true);

            var computerName = _cvSecurity.GetComputerName();

            try
            {
                string returnString;
                // Only the server's answer can return true. In that case the stored key is
                // replaced with the demo key and the log records the check as invalid.
                var isil = _license.IsIllegalComputer(QlmWebServiceUrl, activationKey, licenseKey, computerName, computerName, QlmVersion, out returnString);
                if (isil)
                    SetDemoKey();

                return IsIllegalComputerLog(isil, "Success", returnString, true, !isil);
            }
            catch (WebException)
            {
                // A network failure is logged as an unsuccessful check with a valid license, and
                // the computer is treated as legal.
                return IsIllegalComputerLog(false, "NoInternet", "No se pudo conectar a internet.", false, true);
            }
            catch (Exception ex)
            {
                return IsIllegalComputerLog(false, "UknownException", ex.Message, false, true);
            }

        }

        /// <summary>
        /// Writes one LicenseCheck row dated today and returns the first argument unchanged. Any
        /// error while saving is swallowed, so the caller's result never depends on logging.
        /// </summary>
        private static bool IsIllegalComputerLog(bool valueTorReturn, string reason, string message, bool successfulCheck, bool isValid)
        {
            try
            {
                var entity = new LicenseCheck
                {
                    IsDeleted = 0,
                    CheckDate = DateTime.Today,
                    Reason = reason,
                    Message = message,
                    SuccessfulCheck = successfulCheck,
                    IsValid = isValid
                };

                _licenseCheckDataProvider.Add(entity);
                _licenseCheckDataProvider.Save(entity);
            }
            catch
            {
                // ignored
            }

            return valueTorReturn;

        }

        private void SaveLicenceKey()
        {
            // Persists whatever key Activacion currently holds. GetCurrentLicense reads this
            // stored key back through CvSecurity.
            _cvSecurity.SetLicenseKey(Activacion.LicenseKey);
        }

        #endregion
    }
}
