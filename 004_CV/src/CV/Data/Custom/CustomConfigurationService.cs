/*
 * Reads settings from the userCustomAppSettings section through CvConfigurationManager, falling
 * back to a default the caller passes in.
 */
using System.Collections.Generic;
using CV.Data.Interfaces;

namespace CV.Data.Custom
{
    public class CustomConfigurationService : ICustomConfigurationService
    {
        private const string UserCustomSectionName = "userCustomAppSettings";
        private readonly Dictionary<string, string> _dictionary;
        private readonly ICvConfigurationManager _cvConfigurationManager;

        public CustomConfigurationService()
        {
            _cvConfigurationManager = new CvConfigurationManager();
            _dictionary = new Dictionary<string, string>();
        }

        /// <summary>
        /// Returns the stored value for key, or defaultValue when the manager returns null; either
        /// way the returned value is recorded in _dictionary under key, replacing any earlier entry
        /// for that key.
        /// </summary>
        public string Get(string key, string defaultValue)
        {
            var value = _cvConfigurationManager.Get(UserCustomSectionName, key) ?? defaultValue;

            if (_dictionary.ContainsKey(key))
            {
                _dictionary[key] = value;
            }
            else
            {
                _dictionary.Add(key, value);
            }

            return value;
        }
    }
}
