/*
 * Reads the spell-check culture from configuration, falling back to a fixed culture when the
 * setting is missing or empty, and builds an OpenOffice dictionary from it. GetDictionaryPath
 * returns a base name without extension, and InitializeDictionary adds .dic and .aff to it.
 */
using CV.Core;
using CV.Data;
using DevExpress.XtraSpellChecker;
using System.Globalization;

namespace CV.Interface.Classes
{
    public class DictonaryService
    {
        private readonly CvConfigurationManager _configurationManager;
        private readonly CvSecurity _cvSecurity;

        public DictonaryService()
        {
            _configurationManager = new CvConfigurationManager();
            _cvSecurity = new CvSecurity();
        }

        public string GetDictionaryCulture()
        {
            var dictionaryCulture = _configurationManager.Get(CvConfigurationKey.DictionaryCulture);
            if (string.IsNullOrEmpty(dictionaryCulture))
            {
                dictionaryCulture = "es-MX";
            }
            return dictionaryCulture;
        }

        public string GetDictionaryPath()
        {
            var dictionaryCulture = GetDictionaryCulture();
            // The code adds no separator after the application path, so for the fallback culture
            // the base name ends in ES\Diccionarios\es-MX\es-MX.
            var dictionaryPath = _cvSecurity.GetApplicationPath() + @"ES\Diccionarios\" + dictionaryCulture + @"\" + dictionaryCulture;
            return dictionaryPath;
        }

        public SpellCheckerOpenOfficeDictionary InitializeDictionary()
        {
            var dictionaryPath = GetDictionaryPath();
            // The culture is read from configuration a second time here, since GetDictionaryPath
            // already read it once.
            var dictionaryCulture = GetDictionaryCulture();

            var dictionary1 = new SpellCheckerOpenOfficeDictionary
            {
                DictionaryPath = dictionaryPath + ".dic",
                GrammarPath = dictionaryPath + ".aff",
                Culture = new CultureInfo(dictionaryCulture)
            };

            return dictionary1;
        }
    }
}
