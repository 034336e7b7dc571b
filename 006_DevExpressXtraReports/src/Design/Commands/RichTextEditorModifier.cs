/*
 * Applies formatting commands to the current selection of a rich-text control's in-place editor,
 * rather than to the control's own properties. Each command first finds the designer registered
 * for the control and takes its editor, then reads or changes the selection's font, colours or
 * alignment. When the selection has no font of its own, the control's font is used as the starting
 * point. The current colours also come from the selection.
 */
namespace DevExpress.XtraReports.Design.Commands {
    using System.Drawing;
    using System.ComponentModel.Design;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.Native;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraPrinting.Native;
    using DevExpress.XtraEditors;
    using DevExpress.Utils.Internal;

    public class RichTextEditorModifier : ControlModifier {
        /// <summary>
        /// Asks the designer host for the control's designer, then returns that designer's in-place
        /// editor. Every method below reaches the editor this way.
        /// </summary>
        static InplaceRichTextEditorBase GetRichTextBoxControl(XRControl xrControl, IDesignerHost designerHost) {
            var designer = designerHost.GetDesigner(xrControl) as XRRichTextBaseDesigner;
            return designer.Editor;
        }
        public override void ModifyFont(XRControl xrControl, string param, CommandID cmd, IDesignerHost designerHost) {
            var editor = GetRichTextBoxControl(xrControl, designerHost);
            // An empty selection font falls back to the control's font, so a name or size change
            // still starts from a complete font.
            FontSurrogate surrogate = editor.SelectionFont.IsEmpty ? FontSurrogate.FromFont(xrControl.Font) : editor.SelectionFont;
            // The editor is updated only when TryModifyFont reports a change, and only for the
            // name and size commands; other commands leave the selection alone.
            if(TryModifyFont(surrogate, param, cmd)) {
                if(cmd == FormattingCommands.FontName) {
                    editor.UpdateSelectionFont(surrogate, InplaceRichTextEditorBase.UpdatableFontProperty.FontName);
                } else if(cmd == FormattingCommands.FontSize) {
                    editor.UpdateSelectionFont(surrogate, InplaceRichTextEditorBase.UpdatableFontProperty.FontSize);
                }   
            }                
        }
        protected override void ModifyFontStyleInternal(XRControl control, CommandID cmd, FontStyle primaryFontStyle, IDesignerHost designerHost) {
            var editor = GetRichTextBoxControl(control, designerHost);
            // The style comes from the selection font even when that font is empty; only the
            // surrogate below falls back to the control's font.
            FontStyle fontStyle = editor.SelectionFont.Style;
            ChangeFontStyle(cmd, ref fontStyle, fontStyle); // if word with first application font style then changing rest words is greater 
            FontSurrogate surrogate = editor.SelectionFont.IsEmpty ? FontSurrogate.FromFont(control.Font) : editor.SelectionFont;
            // The surrogate carries the whole new style. The flag passed with it names the one
            // attribute this command changed.
            surrogate.Style = fontStyle;
            if(cmd == FormattingCommands.Bold) {
                editor.UpdateSelectionFont(surrogate, InplaceRichTextEditorBase.UpdatableFontProperty.Bold);
            } else if(cmd == FormattingCommands.Italic) {
                editor.UpdateSelectionFont(surrogate, InplaceRichTextEditorBase.UpdatableFontProperty.Italic);
            } else if(cmd == FormattingCommands.Underline) {
                editor.UpdateSelectionFont(surrogate, InplaceRichTextEditorBase.UpdatableFontProperty.Underline);
            } else if(cmd == FormattingCommands.Strikeout) {
                editor.UpdateSelectionFont(surrogate, InplaceRichTextEditorBase.UpdatableFontProperty.Strikeout);
            }
        }
        /// <summary>
        /// Sets the colour of the selected text only; the control's own ForeColor is not changed.
        /// </summary>
        protected override void ModifyForeColor(XRControl control, Color foreColor, IDesignerHost designerHost) {
            var editor = GetRichTextBoxControl(control, designerHost);
            editor.SelectionColor = foreColor;
        }
        protected override void ModifyBackColor(XRControl control, Color backColor, IDesignerHost designerHost) {
            // A transparent or empty colour becomes white, so the selection's background is always
            // given an opaque colour.
            if(DXColor.IsTransparentOrEmpty(backColor))
                backColor = Color.White;
            var editor = GetRichTextBoxControl(control, designerHost);
            editor.SelectionBackColor = backColor;
        }
        /// <summary>
        /// Sets the alignment of the selection; a command that is not one of the four justify
        /// commands leaves it unchanged.
        /// </summary>
        public override void ModifyAlignment(XRControl control, CommandID cmd, IDesignerHost designerHost) {
            var editor = GetRichTextBoxControl(control, designerHost);
            if(cmd == FormattingCommands.JustifyLeft)
                editor.SelectionAlignment = HorizontalAlignmentEx.Left;
            else if (cmd == FormattingCommands.JustifyCenter)
                editor.SelectionAlignment = HorizontalAlignmentEx.Center;
            else if (cmd == FormattingCommands.JustifyRight)
                editor.SelectionAlignment = HorizontalAlignmentEx.Right;
            else if (cmd == FormattingCommands.JustifyJustify)
                editor.SelectionAlignment = HorizontalAlignmentEx.Justify;
        }
        /// <summary>
        /// Always false, for any control and command.
        /// </summary>
        public override bool ShouldCheckAlignment(XRControl xrControl, CommandID cmdID) {
            return false;
        }
        /// <summary>
        /// Reports the background of the selection, not of the control, so the colour shown matches
        /// the selected text.
        /// </summary>
        protected override Color GetCurrentBackColor(XRControl control, IDesignerHost designerHost) {
            var editor = GetRichTextBoxControl(control, designerHost);
            return editor.SelectionBackColor;
        }
        protected override Color GetCurrentForeColor(XRControl control, IDesignerHost designerHost) {
            var editor = GetRichTextBoxControl(control, designerHost);
            return editor.SelectionColor;
        }
    }
}
