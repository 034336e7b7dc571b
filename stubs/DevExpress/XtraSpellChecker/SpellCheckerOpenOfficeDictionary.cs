/*
 * Stand-in for the DevExpress spell checker (no registry here serves it): an OpenOffice-format
 * dictionary is only a description of where its word (.dic) and grammar (.aff) files are and which
 * culture they are for.
 */
using System.Globalization;

namespace DevExpress.XtraSpellChecker
{
    public class SpellCheckerOpenOfficeDictionary
    {
        public string DictionaryPath { get; set; }
        public string GrammarPath { get; set; }
        public CultureInfo Culture { get; set; }
    }
}
