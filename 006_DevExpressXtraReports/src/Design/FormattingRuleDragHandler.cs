/*
 * Lets a FormattingRule be dragged from a drag-and-drop data object onto a report control in the
 * designer. The base handler is given the rule taken from the drag data, a per-control check on
 * whether the rule can be assigned, and the designer command that performs the assignment.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    public class FormattingRuleDragHandler : FormattingDragHandler {
        public FormattingRuleDragHandler(IDesignerHost host) : base(host) {
        }

        /// <summary>
        /// Controls that fail this helper check should not accept the dropped rule.
        /// </summary>
        protected override bool CanAssignFormatting(XRControl control) {
            return FormattingComponentAssignmentHelper.CanAssignRule(control);
        }

        protected override CommandID FormattingCommand {
            get { return FormattingComponentCommands.AssignRuleToXRControl; }
        }

        protected override object GetData(IDataObject data) {
            return data.GetData(typeof(FormattingRule));
        }
    }
}
