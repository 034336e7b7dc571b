// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The document of a rich-text control: the character formatting of its whole text.
using System;
using System.Drawing;
using DevExpress.Utils.Internal;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraReports.Native
{
    public class RichTextDocument
    {
        readonly CharacterPropertiesBase properties = new CharacterPropertiesBase();

        /// <summary>Runs the action on the character properties of the whole text.</summary>
        public void PerformAction(Action<CharacterPropertiesBase> action) => action(properties);
        public T PerformFunction<T>(Func<CharacterPropertiesBase, T> function) => function(properties);
    }

    public static class CharacterPropertiesExtensions
    {
        /// <summary>The font the properties describe; parts they leave open come from the default font.</summary>
        public static FontSurrogate ToFontSurrogate(this CharacterPropertiesBase cp, Font defaultFont)
        {
            FontSurrogate font = FontSurrogate.FromFont(defaultFont);
            if (!string.IsNullOrEmpty(cp.FontName)) font.Name = cp.FontName;
            if (cp.FontSize.HasValue) font.Size = cp.FontSize.Value;
            FontStyle style = font.Style;
            style = Set(style, FontStyle.Bold, cp.Bold);
            style = Set(style, FontStyle.Italic, cp.Italic);
            style = Set(style, FontStyle.Underline, cp.Underline.HasValue ? cp.Underline != UnderlineType.None : (bool?)null);
            style = Set(style, FontStyle.Strikeout, cp.Strikeout.HasValue ? cp.Strikeout != StrikeoutType.None : (bool?)null);
            font.Style = style;
            return font;
        }

        static FontStyle Set(FontStyle style, FontStyle flag, bool? on) =>
            on == null ? style : on.Value ? style | flag : style & ~flag;
    }
}
