// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A skin (its elements by name and its named properties), the skin element's colours, and the report designer's skin element names.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Skins
{
    public class Skin
    {
        readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
        public SkinProperties Properties { get; } = new SkinProperties();
        /// <summary>The element of that name (made on first use; the stand-in's carry no image).</summary>
        public SkinElement this[string name]
        {
            get
            {
                if (!elements.TryGetValue(name, out var element)) elements[name] = element = new SkinElement(name);
                return element;
            }
        }
    }

    public class SkinProperties : Dictionary<string, object>
    {
        public bool GetBoolean(string name) => TryGetValue(name, out var value) && value is bool b && b;
    }

    /// <summary>The colours and font weight of a skin element.</summary>
    public class SkinColor
    {
        public Color EmptySpaceColor { get; set; }
        public Color ForeColor { get; set; } = SystemColors.ControlText;
        public bool FontBold { get; set; }
        public Color GetEmptySpaceColor() => EmptySpaceColor;
        public Color GetForeColor() => ForeColor;
    }

    /// <summary>The names of the report designer's skin elements.</summary>
    public static class ReportsSkins
    {
        public const string SkinCornerPanel = "CornerPanel";
        public const string SkinBandButtonLevel0 = "BandButtonLevel0";
        public const string SkinBandButtonLevel1 = "BandButtonLevel1";
        public const string SkinBandButtonLevel2 = "BandButtonLevel2";
        public const string SkinBandButtonSelected = "BandButtonSelected";
        public const string SkinBandHeaderLevel0 = "BandHeaderLevel0";
        public const string SkinBandHeaderLevel1 = "BandHeaderLevel1";
        public const string SkinBandHeaderLevel2 = "BandHeaderLevel2";
        public const string SkinBandHeaderSelected = "BandHeaderSelected";
        public const string SkinPopupFormBackground = "PopupFormBackground";
        public const string SkinPopupFormCaption = "PopupFormCaption";
        /// <summary>The skin of the provider; the stand-in hands out a fresh one with no properties set.</summary>
        public static Skin GetSkin(ISkinProvider provider) => new Skin();
    }
}
