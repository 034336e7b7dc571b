// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The plain editing control built on the rich-edit control, its inner control and the document model that one uses.
using DevExpress.Office.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.SyntaxEdit
{
    public class SimpleEditControl : RichEditControl, IInnerRichEditControlOwner
    {
        /// <summary>With deferInitialize the derived control calls Initialize itself, once it is set up.</summary>
        public SimpleEditControl(bool deferInitialize) { if (!deferInitialize) Initialize(); }
        public InnerRichEditControl InnerControl { get; private set; }

        protected void Initialize() { InnerControl = CreateInnerControl(); }
        protected virtual InnerRichEditControl CreateInnerControl() => new InnerRichEditControl(this);
        /// <summary>Wraps a scroll bar the control shows.</summary>
        protected virtual IOfficeScrollbar CreateScrollBarCore(ScrollBarBase scrollBar) => new WinFormsOfficeScrollbar(scrollBar);
    }
}

namespace DevExpress.XtraRichEdit.Internal
{
    /// <summary>The control that hosts an inner rich-edit control.</summary>
    public interface IInnerRichEditControlOwner { }

    public class InnerRichEditControl
    {
        DocumentModel documentModel;
        public InnerRichEditControl(IInnerRichEditControlOwner owner) { Owner = owner; }
        public IInnerRichEditControlOwner Owner { get; }
        /// <summary>Created by CreateDocumentModelCore on first use.</summary>
        public DocumentModel DocumentModel => documentModel ?? (documentModel = CreateDocumentModelCore());
        protected virtual DocumentModel CreateDocumentModelCore() => new DocumentModel();
    }
}

namespace DevExpress.XtraRichEdit.Model
{
    public class DocumentModel { }
}
