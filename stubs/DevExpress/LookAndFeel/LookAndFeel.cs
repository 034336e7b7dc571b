// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
// DevExpress.LookAndFeel and DevExpress.Skins: skin settings are kept and not drawn.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel : DevExpress.Skins.ISkinProvider
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public UserLookAndFeel() { }
        public UserLookAndFeel(object owner) { }
        /// <summary>The skin in use: the default look and feel's when this one follows it.</summary>
        public string ActiveSkinName => UseDefaultLookAndFeel && this != Default ? Default.SkinName : SkinName;
        public string SkinName { get; set; } = string.Empty;
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public UserLookAndFeel ParentLookAndFeel { get; set; }
        /// <summary>The look and feel in effect: the default one when this one follows it.</summary>
        public UserLookAndFeel ActiveLookAndFeel => UseDefaultLookAndFeel && this != Default ? Default : this;
        public void SetSkinStyle(string skinName) => SkinName = skinName;
    }
}

namespace DevExpress.Skins
{
    /// <summary>Gives the skin a control is drawn with.</summary>
    public interface ISkinProvider { }

    public static class SkinManager
    {
        public static void EnableFormSkins() { }
        public static void EnableMdiFormSkins() { }
    }
}
