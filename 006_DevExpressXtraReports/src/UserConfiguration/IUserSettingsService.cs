/*
 * Reads and writes user settings by category and property name; TryGetPropertyValue returns a bool
 * with the value as an out parameter.
 */
namespace DevExpress.XtraReports.UserConfiguration {
    interface IUserSettingsService {
        bool TryGetPropertyValue(string categoryName, string propertyName, out object value);
        void SetPropertyValue(string categoryName, string propertyName, object value);
    }
}
