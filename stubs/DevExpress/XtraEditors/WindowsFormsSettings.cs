// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraEditors
{
    /// <summary>Which earlier version's defaults the editors keep; None keeps the current ones.</summary>
    public enum SettingsCompatibilityMode { None, v13_1 }

    /// <summary>Application-wide editor settings.</summary>
    public static class WindowsFormsSettings
    {
        public static SettingsCompatibilityMode DefaultSettingsCompatibilityMode { get; set; }
        /// <summary>The stand-in has no advanced filter editor control.</summary>
        public static bool GetUseAdvancedFilterEditorControl() => false;
        /// <summary>Whether editors use vector images by default; the stand-in draws none.</summary>
        public static bool GetAllowDefaultSvgImages() => false;
    }
}
