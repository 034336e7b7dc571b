// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;

namespace DevExpress.XtraReports.Serialization
{
    /// <summary>A report layout that could not be read or written.</summary>
    public class XRSerializationException : Exception
    {
        public XRSerializationException() { }
        public XRSerializationException(string message) : base(message) { }
        public XRSerializationException(string message, Exception innerException) : base(message, innerException) { }
    }
}
