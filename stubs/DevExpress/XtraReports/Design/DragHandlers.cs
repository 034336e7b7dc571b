// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The base of the designer's drag handlers and the handlers the drag-drop services hand out (field list,
// styles, formatting rules).
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    /// <summary>A drag handler bound to a designer host; the base accepts no drop.</summary>
    public class DragHandlerBase : IDragHandler
    {
        protected IDesignerHost host;
        public DragHandlerBase(IDesignerHost host) { this.host = host; }

        protected XtraReport RootReport => host?.RootComponent as XtraReport;
        /// <summary>Whether a drop may change the control: it exists, is not locked and the host can be modified.</summary>
        protected bool CanChangeControl(XRControl control) => control != null && !control.ActualLockedInUserDesigner && host.CanModify();
        protected static void SelectComponent(IDesignerHost host, object component) =>
            (host?.GetService(typeof(System.ComponentModel.Design.ISelectionService)) as System.ComponentModel.Design.ISelectionService)?.SetSelectedComponents(new[] { component });

        public virtual void HandleDragEnter(object sender, DragEventArgs e) { }
        public virtual void HandleDragOver(object sender, DragEventArgs e) { }
        public virtual void HandleDragDrop(object sender, DragEventArgs e) { }
        public virtual void HandleDragLeave(object sender, EventArgs e) { }
        public virtual void HandleGiveFeedback(object sender, GiveFeedbackEventArgs e) { }
    }

    /// <summary>Handles fields dragged from the field list.</summary>
    public class FieldDragHandler : DragHandlerBase
    {
        public FieldDragHandler(IDesignerHost host) : base(host) { }
    }

    /// <summary>Handles styles dragged from the report explorer.</summary>
    public class StyleDragHandler : DragHandlerBase
    {
        public StyleDragHandler(IDesignerHost host) : base(host) { }
    }

    /// <summary>Handles a formatting component dragged onto a control: the subclass says which
    /// controls take it, which command assigns it and how it is read from the drag data.</summary>
    public abstract class FormattingDragHandler : DragHandlerBase
    {
        protected FormattingDragHandler(IDesignerHost host) : base(host) { }
        protected abstract bool CanAssignFormatting(XRControl control);
        protected abstract CommandID FormattingCommand { get; }
        protected abstract object GetData(IDataObject data);
    }

    public static class FormattingComponentAssignmentHelper
    {
        /// <summary>Whether a formatting rule may be assigned to the control: any control that is not locked.</summary>
        public static bool CanAssignRule(XRControl control) => control != null && !control.ActualLockedInUserDesigner;
    }
}
