/*
 * Reads the product name and version from the running assembly's file version information, and
 * caches each derived value in its own static field. GetFileVersionInfo loads that information
 * once, and every other member goes through it. The text version builds on the major and minor
 * getters, and DomainName builds on ProductName. Each cached field has its own lock object, and a
 * value is recomputed whenever its field is still null or empty.
 */
using System.Diagnostics;
using System.Reflection;

namespace CV.Core.Services.Branding
{
    /// <summary>
    /// Stealth Branding Service
    /// </summary>
    public class StealthBrandingService
    {
        

        #region Public Static Properties

        /// <summary>
        /// Nombre de este producto de software
        /// </summary>
        public static string ProductName {
            get {
                // If the file's product name is empty, this branch runs again on every read,
                // though the file information itself stays cached.
                if (string.IsNullOrEmpty(_productName)) {
                    lock (_batonProductName) {
                        _productName = GetFileVersionInfo().ProductName;
                    }
                }
                return _productName;
            }
        }
        
        #endregion

        #region Public Static Methods


        /// <summary>
        /// Regresa la versión completa en formato X.Y.Z
        /// Where: X: Versión Mayor
        /// Where: Y: Versión Menor
        /// Where: Z: 2
        /// </summary>
        public static string GetTextSoftwareVersion() {
            if (string.IsNullOrEmpty(_softwareTextVersion)) {
                lock (_batonSoftwareTextVersion) {
                    // The third part is the literal 2, not a value read from the file. Example:
                    // product version 5.3 yields the text 5.3.2.
                    _softwareTextVersion = string.Format("{0}.{1}.{2}", GetMajorSoftwareVersion(),GetMinorSoftwareVersion(), 2);
                }
            }
            return _softwareTextVersion;
        }

        /// <summary>
        /// Regresa la versión mayor del software
        /// </summary>
        public static string GetMajorSoftwareVersion() {
            if (string.IsNullOrEmpty(_softwareMajorVersion)) {
                // The file information is fetched before taking the lock, so the lock only guards
                // the field assignment.
                var fileVersionInfo = GetFileVersionInfo();
                lock (_batonSoftwareMajorVersion) {
                    _softwareMajorVersion = fileVersionInfo.ProductMajorPart.ToString();
                }
            }
            return _softwareMajorVersion;
        }

        /// <summary>
        /// Regresa la versión menor del software
        /// </summary>
        public static string GetMinorSoftwareVersion() {
            if (string.IsNullOrEmpty(_softwareMinorVersion)) {
                var fileVersionInfo = GetFileVersionInfo();
                lock (_batonSoftwareMinorVersion) {
                    _softwareMinorVersion = fileVersionInfo.ProductMinorPart.ToString();
                }
            }
            return _softwareMinorVersion;
        }

        /// <summary>
        /// Regresa la información de la versión del archivo
        /// </summary>
        private static FileVersionInfo GetFileVersionInfo() {
            if (_fileVersionInfo == null) {
                lock (_batonFileVersionInfo) {
                    // Assembly.GetExecutingAssembly returns the assembly that holds this class, so
                    // the data comes from this library's file, not necessarily from the host
                    // executable.
                    _fileVersionInfo =
                        FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                }
            }
            return _fileVersionInfo;
        }

        public static string DomainName {
            get {
                if (string.IsNullOrEmpty(_domainName)) {
                    lock (_batonDomainName) {
                        // The string == here is an ordinal comparison with Product.ExpedienteLite.
                        // Any other product name, including an empty one, selects the second host
                        // name.
                        if (ProductName == Product.ExpedienteLite) {
                            _domainName = "records-lite.example";
                        } else {
                            _domainName = "clinic-suite.example";
                        }
                    }
                }
                return _domainName;
            }
        }
        #endregion
        #region Structures

        public class Product {
            public static string ConsultorioVirtual = "Consultorio Virtual";
            public static string ExpedienteLite = "ExpedienteLite";
        }


        #endregion
        #region Private Fields

        /// <summary>
        /// Cache fields filled lazily by the getters above; null or empty means not yet computed.
        /// </summary>
        private static FileVersionInfo _fileVersionInfo;
        private static string _productName;
        private static string _softwareMajorVersion;
        private static string _softwareMinorVersion;
        private static string _softwareTextVersion;
        private static string _domainName;

        #endregion

        #region Private Fields
        /// <summary>
        /// One lock object per cached field, so filling one value does not block the others.
        /// </summary>
        private static readonly object _batonProductName = new object();
        private static readonly object _batonFileVersionInfo = new object();
        private static readonly object _batonSoftwareMajorVersion = new object();
        private static readonly object _batonSoftwareMinorVersion = new object();
        private static readonly object _batonSoftwareTextVersion = new object();
        private static readonly object _batonDomainName = new object();
        #endregion

       

      
    }
}
