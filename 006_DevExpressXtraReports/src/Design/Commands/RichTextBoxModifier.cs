/*
 * Applies character formatting to the whole rich-text document of an XRRichText as one undoable
 * designer change. Each command becomes a small action on the document's character properties, and
 * PerformAction wraps it in a designer transaction. The serialized RTF is raised as changing,
 * edited, refreshed and raised as changed, so undo keeps both its old and its new text.
 */
namespace DevExpress.XtraReports.Design.Commands {
    using System;
    using System.ComponentModel.Design;
    using System.Drawing;
    using DevExpress.XtraReports.Native;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraRichEdit.API.Native;
    using DevExpress.XtraPrinting.Native;

    public class RichTextBoxModifier : ControlModifier {
        protected override void ModifyFontStyleInternal(XRControl control, CommandID cmd, FontStyle primaryFontStyle, IDesignerHost designerHost) {
            if(cmd == FormattingCommands.Bold) {                
                PerformAction((cp) => { cp.Bold = InvertValue(cp.Bold); }, (XRRichText)control, designerHost);                
            } else if(cmd == FormattingCommands.Italic) {                
                PerformAction((cp) => { cp.Italic = InvertValue(cp.Italic); }, (XRRichText)control, designerHost);
            } else if(cmd == FormattingCommands.Underline) {                
                PerformAction((cp) => { cp.Underline = InvertValue(cp.Underline); }, (XRRichText)control, designerHost);
            } else if(cmd == FormattingCommands.Strikeout) {                
                PerformAction((cp) => { cp.Strikeout = InvertValue(cp.Strikeout); }, (XRRichText)control, designerHost);
            }
        }

        /// <summary>
        /// A null value, as for a mixed selection, or any non-Single underline such as Double gives
        /// Single; only Single gives None.
        /// </summary>
        static UnderlineType InvertValue(UnderlineType? value) {
            return (value == UnderlineType.Single) ? UnderlineType.None : UnderlineType.Single;
        }

        /// <summary>
        /// Works like the underline toggle: null or any value other than Single gives Single, and
        /// Single gives None.
        /// </summary>
        static StrikeoutType InvertValue(StrikeoutType? value) {
            return (value == StrikeoutType.Single) ? StrikeoutType.None : StrikeoutType.Single;
        }

        /// <summary>
        /// Null gives false, so a selection with mixed settings is cleared rather than set; true
        /// gives false and false gives true.
        /// </summary>
        static bool InvertValue(bool? value) {
            return !value.HasValue ? false : !value.Value;
        }

        public override void ModifyFont(XRControl control, string param, CommandID cmd, IDesignerHost designerHost) {
            if(cmd == FormattingCommands.FontName) {
                PerformAction((cp) => { cp.FontName = param; }, (XRRichText)control, designerHost);
            } else if(cmd == FormattingCommands.FontSize) {
                // Convert.ToSingle parses with the current culture, so "12" gives 12f. Text that
                // does not parse throws inside PerformAction, and that cancels the transaction.
                PerformAction((cp) => { cp.FontSize = Convert.ToSingle(param); }, (XRRichText)control, designerHost);
            }
        }

        void PerformAction(Action<CharacterPropertiesBase> action, XRRichText control, IDesignerHost host) {
            // The description reads "Change Rtf" and is what the designer shows for this undo
            // step.
            DesignerTransaction transaction = host.CreateTransaction(string.Format("Change {0}", "Rtf"));
            try {
                IComponentChangeService changeService = host.GetService<IComponentChangeService>();
                // The change is raised before the document is edited and the old RTF is saved, so
                // undo can restore the text as it was before.
                XRControlDesignerBase.RaiseComponentChanging(changeService, control, "SerializableRtfString");
                string oldRtfText = control.SerializableRtfString;
                control.Document.PerformAction((cp) => {                    
                    action.Invoke(cp);
                });
                // Refreshes SerializableRtfString from the edited document, so the new value
                // passed below differs from oldRtfText.
                control.UpdateRtfText();
                XRControlDesignerBase.RaiseComponentChanged(changeService, control, "SerializableRtfString", oldRtfText, control.SerializableRtfString);
                transaction.Commit();
            } catch {
                transaction.Cancel();
            }
        }
    }
}
