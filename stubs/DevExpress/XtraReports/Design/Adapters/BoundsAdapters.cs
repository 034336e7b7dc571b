// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Bounds adapters: they set a control's bounds from a rectangle dragged on the design surface.
using System;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Adapters
{
    /// <summary>Sets a control's bounds from a rectangle in screen coordinates of the design surface.</summary>
    public class BoundsAdapter : IBoundsAdapter
    {
        public BoundsAdapter(XRControl xrControl, IServiceProvider servProvider)
        {
            XRControl = xrControl;
            ServiceProvider = servProvider;
        }

        protected XRControl XRControl { get; }
        protected IServiceProvider ServiceProvider { get; }
        protected IDesignerHost DesignerHost => ServiceProvider?.GetService(typeof(IDesignerHost)) as IDesignerHost;
        protected IDesigner Designer => DesignerHost?.GetDesigner(XRControl);
        protected ZoomService ZoomService => ZoomService.GetInstance(ServiceProvider);
        protected IBandViewInfoService BandViewSvc => ServiceProvider?.GetService(typeof(IBandViewInfoService)) as IBandViewInfoService;

        public virtual Band TopBand => XRControl.Band;
        public virtual Band BottomBand => XRControl.Band;

        public virtual void SetScreenBounds(RectangleF screenRect)
        {
            XRControl.BoundsF = BandViewSvc != null ? BandViewSvc.ScreenToControl(screenRect, XRControl.Parent) : screenRect;
        }
    }

    /// <summary>Bounds of a control drawn across bands.</summary>
    public class CrossBandBoundsAdapter : BoundsAdapter
    {
        public CrossBandBoundsAdapter(XRCrossBandControl control, IServiceProvider servProvider) : base(control, servProvider) { }
    }

    /// <summary>Bounds of a table cell.</summary>
    public class TableCellBoundsAdapter : BoundsAdapter
    {
        public TableCellBoundsAdapter(XRTableCell cell, IServiceProvider servProvider) : base(cell, servProvider) { }

        /// <summary>Sets the cell's bounds; the stand-in leaves its neighbours as they are.</summary>
        public void SetSpecifiedBounds(RectangleF bounds) => XRControl.BoundsF = bounds;
        public void SetProportionalBounds(RectangleF bounds) => XRControl.BoundsF = bounds;
    }

    /// <summary>Whether resizing a table column keeps the table's size or changes it.</summary>
    public enum ResizeBehaviour { KeepTableSize, ChangeTableSize }
}
