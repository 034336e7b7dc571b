// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The character formatting of rich text; a null value means the text mixes several values.
namespace DevExpress.XtraRichEdit.API.Native
{
    public enum UnderlineType { None, Single }
    public enum StrikeoutType { None, Single }

    public class CharacterPropertiesBase
    {
        public string FontName { get; set; }
        public float? FontSize { get; set; }
        public bool? Bold { get; set; }
        public bool? Italic { get; set; }
        public UnderlineType? Underline { get; set; }
        public StrikeoutType? Strikeout { get; set; }
    }
}
