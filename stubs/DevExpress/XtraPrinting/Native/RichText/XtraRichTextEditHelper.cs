// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Creates the document model that report rich-text editing uses.
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraPrinting.Native.RichText
{
    public static class XtraRichTextEditHelper
    {
        public static DocumentModel CreateDocumentModel() => new DocumentModel();
    }
}
