/*
 * Supplies the in-place editing control: it initializes itself and sets paste options on
 * construction, hosts each scroll bar as its own child control in touch mode, and builds an inner
 * control whose document model comes from XtraRichTextEditHelper.
 */
using System.Windows.Forms;
using DevExpress.Office.Internal;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.SyntaxEdit;

namespace DevExpress.XtraReports.Design {
	class InplaceEditControl : SimpleEditControl, IFormSubstitute {
		public InplaceEditControl()
			: base(true) {
			Initialize();
			Options.CopyPaste.InsertOptions = XtraRichEdit.API.Native.InsertOptions.KeepSourceFormatting;
		}

		protected override IOfficeScrollbar CreateScrollBarCore(ScrollBarBase scrollBar) {
			scrollBar.Cursor = Cursors.Default;
			ScrollBarBase.ApplyUIMode(scrollBar, ScrollUIMode.Touch);
			Controls.Add(scrollBar);
			// Linking the parent look and feel makes the scroll bar follow this control's skin.
			scrollBar.LookAndFeel.ParentLookAndFeel = LookAndFeel;
			return new WinFormsOfficeScrollbar(scrollBar);
		}

		/// <summary>
		/// Both members always return true, whatever the control's actual state.
		/// </summary>
		bool IFormSubstitute.FormIsCreated { get { return true; } }
		bool IFormSubstitute.FormIsHandleCreated { get { return true; } }

		protected override InnerRichEditControl CreateInnerControl() {
			return new SimpleInnerRichEditControl(this);
		}
	}

	public class SimpleInnerRichEditControl : InnerRichEditControl {
		public SimpleInnerRichEditControl(IInnerRichEditControlOwner owner) : base(owner) { }
		protected override DocumentModel CreateDocumentModelCore() {
			return XtraPrinting.Native.RichText.XtraRichTextEditHelper.CreateDocumentModel();
		}
	}
}
