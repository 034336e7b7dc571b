// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.Xml.Serialization;

namespace DevExpress.XtraReports.Native
{
    public static class XRXmlSerializerFactory
    {
        /// <summary>A plain XmlSerializer for the type.</summary>
        public static XmlSerializer CreateSerializer(Type type) => new XmlSerializer(type);
    }
}
