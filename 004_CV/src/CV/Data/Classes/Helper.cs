/*
 * Parses an XML string into a DataSet and returns its first table, rejecting DTDs; XML that yields
 * no table makes Tables[0] throw.
 */
using System.Data;
using System.IO;
using System.Xml;

namespace CV.Data.Classes
{
    public static class Helper
    {
        public static DataTable ConvertXmlToDataTable(this string xmlData)
        {
            var stream = new StringReader(xmlData);
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            var reader = XmlReader.Create(stream, settings);
            var ds = new DataSet();
            ds.ReadXml(reader);
            return ds.Tables[0];
        }
    }
}
