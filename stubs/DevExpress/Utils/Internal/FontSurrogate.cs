// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// FontSurrogate: a font's name, size and style kept as plain values, so one part can change at a time.
using System.Drawing;

namespace DevExpress.Utils.Internal
{
    public class FontSurrogate
    {
        public string Name { get; set; }
        public float Size { get; set; }
        public FontStyle Style { get; set; }
        /// <summary>True when no font is described (no name).</summary>
        public bool IsEmpty => string.IsNullOrEmpty(Name);
        public bool Bold => (Style & FontStyle.Bold) != 0;
        public bool Italic => (Style & FontStyle.Italic) != 0;
        public bool Underline => (Style & FontStyle.Underline) != 0;
        public bool Strikeout => (Style & FontStyle.Strikeout) != 0;

        public static FontSurrogate FromFont(Font font) =>
            font == null ? new FontSurrogate() : new FontSurrogate { Name = font.Name, Size = font.Size, Style = font.Style };

        public Font ToFont() => IsEmpty ? null : new Font(Name, Size, Style);
    }
}
