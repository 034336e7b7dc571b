/*
 * Wraps an existing rich-edit command factory so that only ClearFormatting gets a custom command,
 * and every other command id is passed unchanged to the wrapped service. The custom command writes
 * the XRRichText's effective font and fore color over the chosen text.
 */
using System.Drawing;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Services;
using DevExpress.XtraRichEdit.SyntaxEdit;

namespace DevExpress.XtraReports.Design {
	class InplaceRichEditCommandFactoryService : IRichEditCommandFactoryService {
		readonly XRRichText xrRichText;
		readonly SimpleEditControl inplaceEditor;
		readonly IRichEditCommandFactoryService service;
		
		public InplaceRichEditCommandFactoryService(XRRichText xrRichText, SimpleEditControl inplaceEditor, IRichEditCommandFactoryService service) {
			this.xrRichText = xrRichText;
			this.inplaceEditor = inplaceEditor;
			this.service = service;
		}

		public RichEditCommand CreateCommand(RichEditCommandId id) {
			// Font and color are read from the report element on every call, so a later change to
			// the element applies to the next command created.
			if(id == RichEditCommandId.ClearFormatting)
				return new InplaceRichEditClearFormattingCommand(inplaceEditor, xrRichText.GetEffectiveFont(), xrRichText.GetEffectiveForeColor());
			return service.CreateCommand(id);
		}

		class InplaceRichEditClearFormattingCommand : ClearFormattingCommand {
			readonly Document document;
			readonly Font defaultFont;
			readonly Color defaultForeColor;
			public InplaceRichEditClearFormattingCommand(SimpleEditControl inplaceEditor, Font defaultFont, Color defaultForeColor) : base(inplaceEditor) {
				document = inplaceEditor.Document;
				this.defaultFont = defaultFont;
				this.defaultForeColor = defaultForeColor;
			}
			protected override void ResetCharacterFormatting() {
				DocumentRange range = document.Selection.Length > 0 ? document.Selection : document.Range;
				CharacterProperties cp = document.BeginUpdateCharacters(range);
				try {
					cp.SetFont(defaultFont);
					cp.ForeColor = defaultForeColor;
					// Resetting the UseBackColor mask drops any explicit background color instead
					// of assigning a new one.
					cp.Reset(CharacterPropertiesMask.UseBackColor);
				} finally {
					// Runs in finally so the update begun above is always closed, even if a setter
					// throws.
					document.EndUpdateCharacters(cp);
				}
			}
		}
	}
}
