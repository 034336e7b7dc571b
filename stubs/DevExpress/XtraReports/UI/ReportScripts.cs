// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraReports.UI
{
    public enum ScriptLanguage { }

    public class XRScriptsBase
    {
        /// <summary>The suffix a localized event entry shows after the event name; the stand-in has none.</summary>
        public string GetDefaultSuffix(string eventName) => string.Empty;

        /// <summary>The names of the scripts' properties, each as the function gives it.</summary>
        public string[] GetScriptsNames(System.Func<System.ComponentModel.PropertyDescriptor, string> getPropertyName)
        {
            var names = new System.Collections.Generic.List<string>();
            foreach (System.ComponentModel.PropertyDescriptor p in System.ComponentModel.TypeDescriptor.GetProperties(this)) names.Add(getPropertyName(p));
            return names.ToArray();
        }
    }

    /// <summary>A component that has scripts for its events.</summary>
    public interface IScriptable
    {
        XRScriptsBase Scripts { get; }
    }
}
