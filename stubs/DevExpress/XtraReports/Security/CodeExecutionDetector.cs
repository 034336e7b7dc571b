// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Tells whether a saved report layout carries code (scripts), and the report loading restriction levels.
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.XtraReports.Security
{
    public enum CodeExecutionSource { None, Scripts }

    public class CodeExecutionDetector
    {
        /// <summary>Scripts when a control of the layout has a non-empty ScriptsSource; the stream is left where it was.</summary>
        public CodeExecutionSource GetExecutionSource(Stream stream, string url)
        {
            long position = stream.CanSeek ? stream.Position : 0;
            try
            {
                var doc = XDocument.Load(stream);
                return doc.Descendants().Any(e => !string.IsNullOrEmpty((string)e.Attribute("ScriptsSource")))
                    ? CodeExecutionSource.Scripts : CodeExecutionSource.None;
            }
            finally { if (stream.CanSeek) stream.Position = position; }
        }
    }
}

namespace DevExpress.XtraReports.UI
{
    public enum RestrictionLevel { Unrestricted, PartiallyRestricted, Restricted }
}

namespace DevExpress.XtraReports.Configuration
{
    public class UserDesignerOptions
    {
        public DevExpress.XtraReports.UI.RestrictionLevel ReportLoadingRestrictionLevel { get; set; }
    }

    /// <summary>The report settings of the application.</summary>
    public class Settings
    {
        public static Settings Default { get; } = new Settings();
        public UserDesignerOptions UserDesignerOptions { get; } = new UserDesignerOptions();
    }
}
