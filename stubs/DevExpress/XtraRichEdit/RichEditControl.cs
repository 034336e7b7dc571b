// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The rich-text editor control: it holds a plain-text Document, shows no layout of its own, and its options.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public class RichEditControl : Control
    {
        public RichEditControl() { Document.Changed += (s, e) => DocumentLayout.RaiseDocumentFormatted(); }
        public Document Document { get; } = new Document();
        /// <summary>The document's text.</summary>
        public override string Text { get => Document.Text; set { Document.Text = value ?? string.Empty; OnTextChanged(EventArgs.Empty); } }
        public DocumentLayout DocumentLayout { get; } = new DocumentLayout();
        public RichEditView ActiveView { get; } = new RichEditView();
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>The laid-out document; the stand-in raises DocumentFormatted after each change of the text.</summary>
    public class DocumentLayout
    {
        public event EventHandler DocumentFormatted;
        internal void RaiseDocumentFormatted() => DocumentFormatted?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The view the control shows; the stand-in lays nothing out, so the caret has no bounds.</summary>
    public class RichEditView
    {
        public Rectangle GetCursorBounds() => Rectangle.Empty;
    }

    public class RichEditControlOptions
    {
        public CopyPasteOptions CopyPaste { get; } = new CopyPasteOptions();
        public ScrollbarOptions VerticalScrollbar { get; } = new ScrollbarOptions();
    }

    public enum RichEditScrollbarVisibility { Auto, Visible, Hidden }

    /// <summary>When a scroll bar shows; the stand-in draws none.</summary>
    public class ScrollbarOptions
    {
        public RichEditScrollbarVisibility Visibility { get; set; }
    }

    public class CopyPasteOptions
    {
        public InsertOptions InsertOptions { get; set; }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>How pasted text is formatted.</summary>
    public enum InsertOptions { MatchDestinationFormatting, KeepSourceFormatting }
}
