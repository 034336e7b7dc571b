// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraReports.UI
{
    public enum ScriptLanguage { }

    public class XRScriptsBase
    {
        /// <summary>The suffix a localized event entry shows after the event name; the stand-in has none.</summary>
        public string GetDefaultSuffix(string eventName) => string.Empty;
    }
}
