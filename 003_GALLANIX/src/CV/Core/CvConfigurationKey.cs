using System;
using System.ComponentModel;

namespace CV.Core
{
    /// <summary>
    /// Enum for all configuration keys used for CV3 Configuration
    /// </summary>
    public enum CvConfigurationKey
    {
        /// <summary>License key that identifies the number of users and other services that can be installed on a product</summary>
        LicenseKey,
        /// <summary>Servidor name, it is used sometimes by other applications that work seperatelly</summary>
        ServerName,
        WorkMode,
        Theme,
        InstallPath,
        DictionaryCulture,
        ActivationKey,
        UseSplashScreen,
        Culture,
        /// <summary>1 = Upgraded. 0 = not yet upgraded</summary>
        UpgradedFrom4To5,

        /// <summary>
        /// CV6 upgrade. 1 = Upgraded. 0 = not yet upgraded
        /// </summary>
        UpgradedFromTo6,

        /// <summary>
        /// If the main db server was selected from the list this will be equal to 1 to indicate this.
        /// </summary>
        ServerNameFromList,

        /// <summary>
        /// CV7 upgrade terms of sevice configuration. 1 = Upgraded. 0 = not yet upgraded
        /// </summary>
        UpgradedFromTo7,

        // Llaves que el codigo lee con otros nombres; se guardan con el nombre en mayusculas,
        // asi que THEME y Theme son la misma llave
        THEME = Theme,
        SERVERNAME = ServerName,
        LICENSEKEY = LicenseKey,
        ACTIVATIONKEY = ActivationKey,
        CULTURE = Culture,
        CULTUREUI,
        FOTOENABLED,
        ALLOWSHOWOTHERUSERSAGENDA,
        AGENDACALENDARMODE,
        CONNECTIONMODE,
        MIINSTALLPATH,
        LastActivationKey,
        CurrentCulture,
        PrimaryCulture,
        LoadWithSplash,
        Key,
        ShowUpgradeWizard,
        UpgradedSuccessfully,
        FinishUpgradeWizard,
        MergeDataSuccesfull,
        ComputerSerialNumber,
        DataSourceToConnect_ForLocalProd,
        SaPasswordForLocalProd,
        NotificationThresholdMinutes
    }
}
