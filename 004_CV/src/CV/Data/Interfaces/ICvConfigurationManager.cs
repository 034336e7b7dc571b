using System.Diagnostics.CodeAnalysis;

namespace CV.Data.Interfaces
{
    /// <summary>
    /// The configuration manager for the entire application
    /// 
    /// loads and saves the CvConfiguration
    /// </summary>
    public interface ICvConfigurationManager
    {
        string Get(CV.Core.CvConfigurationKey key);

        void Set(CV.Core.CvConfigurationKey key, string value);

        /// <summary>
        /// Gets the specified key from an external section
        /// </summary>
        string Get(string section, string key);
        string GetDateTimeFormatPattern();
    }
}
