/*
 * Handles the bold, italic, underline and strikeout commands and the fore and back color commands.
 * Initialize reads the font style, and any needed color, once from the primary control.
 * ModifyControl then hands those same values to the modifier of whichever control it gets, so
 * controls follow the primary one rather than their own state. OnUpdateCommandCheck decides
 * whether a style command shows as checked; it reads the font from an open rich text editor, a
 * rich text document or the control's Font.
 */
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.Utils.Internal;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design.Commands {
	public class FormatFontCommandExecutor : ControlModifierCommandExecutor {
		/// <summary>
		/// Style of the primary control's effective font, captured in Initialize before any control
		/// changes.
		/// </summary>
		FontStyle primaryStyle;
		Color foreColor;
		Color backColor;
		protected override string ModifiedPropertyName {
			get {
				if(object.Equals(cmdID, FormattingCommands.ForeColor))
					return "ForeColor";
				if(object.Equals(cmdID, FormattingCommands.BackColor))
					return "BackColor";
				return "Font";
			}
		}
		protected override string TransactionDescription {
			get {
				return string.Format("Set property '{0}'", ModifiedPropertyName);
			}
		}
		public FormatFontCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		protected override void Initialize() {
			if(PrimaryControl != null) {
				// The style is read from a clone that is disposed at once, so the effective font
				// object itself is never disposed here.
				Font primaryFont = PrimaryControl.GetEffectiveFont().Clone() as Font;
				primaryStyle = primaryFont.Style;
				primaryFont.Dispose();
				if(object.Equals(cmdID, FormattingCommands.ForeColor)) {
					foreColor = GetParameter(Color.Empty);
					// When the parameter carries no color, the color is taken from the primary
					// control through its modifier.
					if(foreColor == Color.Empty) {
						foreColor = CreateControlModifier(PrimaryControl).GetForeColor(PrimaryControl, designerHost);
					}
				}
				if(object.Equals(cmdID, FormattingCommands.BackColor)) {
					backColor = GetParameter(Color.Empty);
					if(backColor == Color.Empty) {
						backColor = CreateControlModifier(PrimaryControl).GetBackColor(PrimaryControl, designerHost);
					}
				}
			}
		}
		protected override void ModifyControl(XRControl xrControl) {
			CreateControlModifier(xrControl).
				ModifyComponentFontStyle(xrControl, cmdID, primaryStyle, foreColor, backColor, designerHost);
		}
		public override bool OnUpdateCommandCheck(System.ComponentModel.IComponent component, CommandID cmdID) {
			if(!(component is XRControl))
				return false;
			XRRichTextBaseDesigner designer = designerHost.GetDesigner(component) as XRRichTextBaseDesigner;
			if((component is XRRichTextBase) && designer != null && designer.Editor != null) {
				// An empty selection font leaves the command unchecked.
				return !designer.Editor.SelectionFont.IsEmpty && GetCommandValue(cmdID, designer.Editor.SelectionFont);
			}
			FontSurrogate font = component is XRRichText ?
				(((XRRichText)component).Document).PerformFunction(cp => cp.ToFontSurrogate(DevExpress.XtraPrinting.BrickStyle.DefaultFont)) :
				FontSurrogate.FromFont(((XRControl)component).Font);
			return GetCommandValue(cmdID, font);
		}
		static bool GetCommandValue(CommandID cmdID, FontSurrogate font) {
			if(cmdID == FormattingCommands.Bold)
				return font.Bold;
			if(cmdID == FormattingCommands.Italic)
				return font.Italic;
			if(cmdID == FormattingCommands.Underline)
				return font.Underline;
			if(cmdID == FormattingCommands.Strikeout)
				return font.Strikeout;
			// Color commands, and any other ID, never show as checked.
			return false;
		}
	}
}
