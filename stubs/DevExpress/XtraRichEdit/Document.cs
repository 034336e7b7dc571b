// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The document of a rich-edit control: plain text with positions, ranges, paragraphs (lines) and character updates.
using System;
using System.Drawing;

namespace DevExpress.XtraRichEdit.API.Native
{
    public class Document
    {
        string text = string.Empty;
        DocumentRange selection;
        DocumentPosition caret = new DocumentPosition(0);

        public Document() { Paragraphs = new ParagraphCollection(this); }
        internal event EventHandler Changed;
        internal string Text { get => text; set { text = value; Changed?.Invoke(this, EventArgs.Empty); } }

        /// <summary>The whole text.</summary>
        public DocumentRange Range => CreateRange(0, text.Length);
        /// <summary>The selected range; an empty range at the caret when nothing was selected.</summary>
        public DocumentRange Selection { get => selection ?? CreateRange(caret, 0); set => selection = value; }
        public DocumentPosition CaretPosition { get => caret; set => caret = value; }
        public ParagraphCollection Paragraphs { get; }

        public DocumentRange CreateRange(int start, int length) => new DocumentRange(start, length);
        public DocumentRange CreateRange(DocumentPosition start, int length) => new DocumentRange(start.ToInt(), length);

        /// <summary>The text of the range (the part of it inside the document).</summary>
        public string GetText(DocumentRange range)
        {
            int start = Math.Max(0, Math.Min(range.Start.ToInt(), text.Length));
            int end = Math.Max(start, Math.Min(range.End.ToInt(), text.Length));
            return text.Substring(start, end - start);
        }

        public void Replace(DocumentRange range, string newText)
        {
            int start = Math.Max(0, Math.Min(range.Start.ToInt(), text.Length));
            int end = Math.Max(start, Math.Min(range.End.ToInt(), text.Length));
            Text = text.Substring(0, start) + newText + text.Substring(end);
            caret = new DocumentPosition(start + (newText ?? string.Empty).Length);
        }

        /// <summary>The character formatting of a range, written back by EndUpdateCharacters; the stand-in keeps plain text only.</summary>
        public CharacterProperties BeginUpdateCharacters(DocumentRange range) => new CharacterProperties();
        public void EndUpdateCharacters(CharacterProperties properties) { }
    }

    public class DocumentPosition
    {
        readonly int position;
        internal DocumentPosition(int position) { this.position = position; }
        public int ToInt() => position;
        public static bool operator >(DocumentPosition a, DocumentPosition b) => a.position > b.position;
        public static bool operator <(DocumentPosition a, DocumentPosition b) => a.position < b.position;
        public override string ToString() => position.ToString();
    }

    public class DocumentRange
    {
        internal DocumentRange(int start, int length) { Start = new DocumentPosition(start); End = new DocumentPosition(start + length); }
        public DocumentPosition Start { get; }
        public DocumentPosition End { get; }
        public int Length => End.ToInt() - Start.ToInt();
    }

    /// <summary>A paragraph: one line of the text.</summary>
    public class Paragraph
    {
        internal Paragraph(int index, DocumentRange range) { Index = index; Range = range; }
        public int Index { get; }
        public DocumentRange Range { get; }
    }

    public class ParagraphCollection
    {
        readonly Document document;
        internal ParagraphCollection(Document document) { this.document = document; }

        /// <summary>The paragraph that holds the position.</summary>
        public Paragraph Get(DocumentPosition position)
        {
            string text = document.GetText(document.Range);
            int pos = Math.Max(0, Math.Min(position.ToInt(), text.Length));
            int start = pos == 0 ? 0 : text.LastIndexOf('\n', pos - 1) + 1;
            int end = text.IndexOf('\n', pos);
            if (end < 0) end = text.Length;
            int index = 0;
            for (int i = 0; i < start; i++) if (text[i] == '\n') index++;
            return new Paragraph(index, document.CreateRange(start, end - start));
        }
    }

    /// <summary>Which character property a Reset clears.</summary>
    public enum CharacterPropertiesMask { UseBackColor }

    public class CharacterProperties : CharacterPropertiesBase
    {
        public Color? ForeColor { get; set; }
        public void SetFont(Font font)
        {
            FontName = font.Name;
            FontSize = font.SizeInPoints;
            Bold = font.Bold;
            Italic = font.Italic;
            Underline = font.Underline ? UnderlineType.Single : UnderlineType.None;
            Strikeout = font.Strikeout ? StrikeoutType.Single : StrikeoutType.None;
        }
        /// <summary>Drops the property so the text takes the inherited value; the stand-in stores no background colour.</summary>
        public void Reset(CharacterPropertiesMask mask) { }
    }
}
