// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// User settings kept in memory for the session, by category and property name.
using System.Collections.Generic;

namespace DevExpress.XtraReports.UserConfiguration
{
    class UserSettingsService : IUserSettingsService
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public bool TryGetPropertyValue(string categoryName, string propertyName, out object value) =>
            values.TryGetValue(categoryName + "/" + propertyName, out value);
        public void SetPropertyValue(string categoryName, string propertyName, object value) =>
            values[categoryName + "/" + propertyName] = value;
    }
}
