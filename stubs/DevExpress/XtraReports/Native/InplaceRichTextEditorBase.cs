// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// InplaceRichTextEditorBase: the in-place editor of a rich-text control and the formatting of its selection.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Internal;

namespace DevExpress.XtraReports.Native
{
    public class InplaceRichTextEditorBase
    {
        /// <summary>The font part a formatting command changes.</summary>
        public enum UpdatableFontProperty { FontName, FontSize, Bold, Italic, Underline, Strikeout }

        /// <summary>The selection's font (empty when the selection has none of its own).</summary>
        public FontSurrogate SelectionFont { get; private set; } = new FontSurrogate();
        public Color SelectionColor { get; set; }
        public Color SelectionBackColor { get; set; }
        public HorizontalAlignmentEx SelectionAlignment { get; set; }

        /// <summary>Gives the selection the font (the stand-in keeps all of it, whichever part changed).</summary>
        public virtual void UpdateSelectionFont(FontSurrogate font, UpdatableFontProperty property) => SelectionFont = font;
    }
}
