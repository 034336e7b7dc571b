/*
 * Toggles four boolean layout flags on XRLabel controls: AutoWidth, WordWrap, CanShrink and
 * CanGrow. Each command maps to one property of the same name. ModifiedPropertyName reports that
 * property for change tracking, OnUpdateCommandCheck shows its current value as the check state,
 * and ModifyControl inverts it. Controls that are not labels are skipped and report unchecked.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;
using System.Xml.Serialization;
using System.ComponentModel;

namespace DevExpress.XtraReports.Design.Commands {
    public class LabelCommandExecutor : ControlCommandExecutor {
        public LabelCommandExecutor(IDesignerHost designerHost)
            : base(designerHost) {
        }
        protected override string ModifiedPropertyName {
            get {
                if (cmdID == LabelCommands.AutoWidth)
                    return "AutoWidth";
                if (cmdID == LabelCommands.WordWrap)
                    return "WordWrap";
                if (cmdID == LabelCommands.CanShrink)
                    return "CanShrink";
                if (cmdID == LabelCommands.CanGrow)
                    return "CanGrow";
                return string.Empty;
            }
        }
        /// <summary>
        /// The menu check mark mirrors the property value, so a checked item means that invoking
        /// the command will turn the flag off.
        /// </summary>
        public override bool OnUpdateCommandCheck(IComponent component, CommandID cmdID) {
            XRLabel label = component as XRLabel;
            if (label != null) {
                if (cmdID == LabelCommands.AutoWidth)
                    return label.AutoWidth;
                if(cmdID == LabelCommands.WordWrap)
                    return label.WordWrap;
                if (cmdID == LabelCommands.CanShrink)
                    return label.CanShrink;
                if (cmdID == LabelCommands.CanGrow)
                    return label.CanGrow;
            }
            return false;
        }
        /// <summary>
        /// Each command inverts its flag; for example, AutoWidth true becomes false. Invoking the
        /// same command twice restores the original value.
        /// </summary>
        protected override void ModifyControl(XRControl xrControl) {
            XRLabel label = xrControl as XRLabel;
            if (label != null) {
                if (cmdID == LabelCommands.AutoWidth) {
                    label.AutoWidth = !label.AutoWidth;
                    return;
                }
                if (cmdID == LabelCommands.WordWrap) {
                    label.WordWrap = !label.WordWrap;
                    return;
                }
                if (cmdID == LabelCommands.CanShrink) {
                    label.CanShrink = !label.CanShrink;
                    return;
                }
                if (cmdID == LabelCommands.CanGrow) {
                    label.CanGrow = !label.CanGrow;
                    return;
                }
            }
        }
    }
}
