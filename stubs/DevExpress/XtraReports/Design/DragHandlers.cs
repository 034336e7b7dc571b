// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The base of the designer's drag handlers and the handlers the drag-drop services hand out (field list,
// styles, formatting rules).
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    /// <summary>A drag handler bound to a designer host; the base accepts no drop.</summary>
    public class DragHandlerBase : IDragHandler
    {
        protected IDesignerHost host;
        protected IBandViewInfoService bandViewSvc;
        protected IMenuCommandServiceEx menuCommandService;
        public DragHandlerBase(IDesignerHost host)
        {
            this.host = host;
            bandViewSvc = host?.GetService(typeof(IBandViewInfoService)) as IBandViewInfoService;
            menuCommandService = host?.GetService(typeof(IMenuCommandService)) as IMenuCommandServiceEx;
        }

        protected XtraReport RootReport => host?.RootComponent as XtraReport;
        protected ReportDesigner ReportDesigner => host?.GetDesigner(host.RootComponent) as ReportDesigner;
        protected AdornerService AdornerService => host?.GetService(typeof(AdornerService)) as AdornerService ?? new AdornerService();
        protected RulerService RulerService => host?.GetService(typeof(RulerService)) as RulerService ?? new RulerService();

        /// <summary>The control under the screen point that would take the dragged control.</summary>
        protected XRControl GetControlContainer(PointF screenPoint, XRControl control) =>
            bandViewSvc?.GetContainerDropTarget(screenPoint, new[] { control });
        /// <summary>Shows where the dragged controls would go; the stand-in draws no preview.</summary>
        protected void HandleDragOverCore(DragEventArgs e, XRControl primaryControl, XRControl[] controls, RectangleF[] relativeRects) { }
        /// <summary>The size rounded to whole cells of the report's snap grid.</summary>
        protected SizeF GetSnappedToGridSize(SizeF size)
        {
            SizeF grid = RootReport?.GridSizeF ?? SizeF.Empty;
            if (grid.Width <= 0 || grid.Height <= 0) return size;
            return new SizeF(Math.Max(1, (float)Math.Round(size.Width / grid.Width)) * grid.Width,
                Math.Max(1, (float)Math.Round(size.Height / grid.Height)) * grid.Height);
        }
        /// <summary>The drop point in the band's coordinates.</summary>
        protected virtual PointF EvalBandPoint(DragEventArgs e, Band band) => bandViewSvc.ScreenToControlView(new PointF(e.X, e.Y), band);
        protected SizeF GetControlScreenSize(XRControl control) => ZoomService.GetInstance(host).ToScaledPixels(control.SizeF, control.Dpi);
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
