// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.MouseTargets
{
    /// <summary>What the design surface asks about the mouse over one report control: whether the point
    /// is on it, which cursor to show, and what a click or a frame selection selects.</summary>
    public abstract class MouseTargetBase : ControlAdapterBase, IMouseTarget
    {
        protected MouseTargetBase(XRControl xrControl, IServiceProvider servProvider) : base(xrControl, servProvider) { }

        protected ZoomService ZoomService => ZoomService.GetInstance(ServiceProvider);
        protected ISelectionService SelectionService => ServiceProvider?.GetService(typeof(ISelectionService)) as ISelectionService;
        public bool IsDisposed { get; protected set; }
        /// <summary>The stand-in lays reports out left to right only.</summary>
        protected bool RightToLeftLayout => false;

        public abstract bool ContainsPoint(Point pt, BandViewInfo viewInfo);

        /// <summary>A left click selects the control.</summary>
        public virtual void HandleMouseDown(object sender, BandMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                SelectionService?.SetSelectedComponents(new object[] { XRControl }, SelectionTypes.Replace);
        }

        public virtual void HandleMouseMove(object sender, BandMouseEventArgs e) { }
        public virtual void HandleMouseUp(object sender, BandMouseEventArgs e) { }
        public virtual void HandleDoubleClick(object sender, BandMouseEventArgs e) { }
        public virtual void HandleMouseLeave(object sender, EventArgs e) { }

        /// <summary>Selects the controls a frame drawn over the surface touches, else the default selection.</summary>
        public virtual void CommitSelection(RectangleF bounds, IComponent defaultSelection)
        {
            var components = new List<IComponent>(GetSelectedComponents(bounds));
            if (components.Count == 0 && defaultSelection != null) components.Add(defaultSelection);
            SelectionService?.SetSelectedComponents(components, SelectionTypes.Replace);
        }

        protected virtual Cursor GetCursor(Point pt) => Cursors.Default;

        /// <summary>The toolbox item picked to be drawn on the surface (null when none is).</summary>
        protected System.Drawing.Design.ToolboxItem GetSelectedToolboxItem() =>
            (ServiceProvider?.GetService(typeof(System.Drawing.Design.IToolboxService)) as System.Drawing.Design.IToolboxService)?.GetSelectedToolboxItem();
        protected virtual IEnumerable<IComponent> GetSelectedComponents(RectangleF bounds) { yield break; }
    }
}
