// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.View
{
    /// <summary>Where a band lies on the design surface and the parts of it the mouse can hit.</summary>
    public class BandViewInfo : IBandViewInfo
    {
        /// <summary>Half the width of the strip along a band side that the mouse can grab to resize.</summary>
        const int SideHitTestHalfWidth = 2;
        protected BandCaptionViewInfo bandCaptionViewInfo;
        protected DevExpress.XtraReports.Design.ReportDesigner fReportDesigner;

        public BandViewInfo() { }
        public BandViewInfo(float bandHeight, float bandWidth, System.ComponentModel.Design.IDesignerHost host, IBandViewPainter painter,
            BandCaptionPainter captionPainter, BandCaptionViewInfo captionViewInfo, IBandControlsProvider controlsProvider)
        {
            BandHeight = bandHeight;
            BandWidth = bandWidth;
            Host = host;
            Painter = painter;
            CaptionPainter = captionPainter;
            bandCaptionViewInfo = captionViewInfo;
            ControlsProvider = controlsProvider;
            Band = captionViewInfo?.DesignFrame?.Band;
            fReportDesigner = host?.RootComponent == null ? null : host.GetDesigner(host.RootComponent) as DevExpress.XtraReports.Design.ReportDesigner;
        }

        /// <summary>The designer's zoom (a fresh 100% one when there is no host).</summary>
        protected DevExpress.XtraReports.Design.ZoomService ZoomService =>
            Host == null ? new DevExpress.XtraReports.Design.ZoomService() : DevExpress.XtraReports.Design.ZoomService.GetInstance(Host);

        public System.ComponentModel.Design.IDesignerHost Host { get; }
        public IBandViewPainter Painter { get; }
        public BandCaptionPainter CaptionPainter { get; }
        public IBandControlsProvider ControlsProvider { get; }
        public float BandHeight { get; set; }
        public float BandWidth { get; set; }
        public Band Band { get; set; }
        public bool Expanded { get; set; } = true;
        /// <summary>Whether the band is laid out right to left; the stand-in lays out left to right only.</summary>
        public bool RightToLeftLayout => false;
        /// <summary>The sides of the band that get a border.</summary>
        public DevExpress.XtraPrinting.BorderSide Borders { get; set; }
        public RectangleF BandBoundsF { get; set; }
        public Rectangle BandBounds => Rectangle.Round(BandBoundsF);
        public RectangleF CaptionBounds => bandCaptionViewInfo?.Bounds ?? RectangleF.Empty;
        /// <summary>The caption and the band body together.</summary>
        public Rectangle Bounds => Rectangle.Round(BoundsF);
        public RectangleF BoundsF => RectangleF.Union(CaptionBounds, BandBoundsF);
        public virtual Rectangle BoundsWithChildren => Bounds;
        public RectangleF TextBounds => bandCaptionViewInfo?.TextBounds ?? RectangleF.Empty;
        public RectangleF ButtonBounds => bandCaptionViewInfo?.ButtonBounds ?? RectangleF.Empty;
        public virtual Rectangle TopSideHitTestBounds => Rectangle.Empty;
        public virtual Rectangle BottomSideHitTestBounds => GetBottomSideHitTestBounds();
        public virtual Rectangle LeftSideHitTestBounds => Rectangle.Empty;
        public virtual Rectangle RightSideHitTestBounds => Rectangle.Empty;
        public virtual IEnumerable<RectangleF> HitTestBounds => new[] { BandBoundsF };

        /// <summary>Puts the caption at (x, y) and the band body right beneath it.</summary>
        public virtual void Calculate(float x, float y)
        {
            bandCaptionViewInfo?.Calculate(new PointF(x, y), BandWidth);
            BandBoundsF = new RectangleF(x, y + CaptionBounds.Height, BandWidth, BandHeight);
        }

        protected Rectangle GetLeftSideHitTestBounds(Rectangle bounds) =>
            new Rectangle(bounds.Left - SideHitTestHalfWidth, bounds.Top, 2 * SideHitTestHalfWidth, bounds.Height);
        protected Rectangle GetRightSideHitTestBounds(Rectangle bounds) =>
            new Rectangle(bounds.Right - SideHitTestHalfWidth, bounds.Top, 2 * SideHitTestHalfWidth, bounds.Height);
        protected Rectangle GetTopSideHitTestBounds() =>
            new Rectangle(BandBounds.Left, BandBounds.Top - SideHitTestHalfWidth, BandBounds.Width, 2 * SideHitTestHalfWidth);
        protected Rectangle GetBottomSideHitTestBounds() =>
            new Rectangle(BandBounds.Left, BandBounds.Bottom - SideHitTestHalfWidth, BandBounds.Width, 2 * SideHitTestHalfWidth);
    }

    /// <summary>Paints a band view.</summary>
    public interface IBandViewPainter { }

    public class BandViewPainter : BandViewPainterBase<BandViewInfo>, IBandViewPainter
    {
        protected readonly System.ComponentModel.Design.IDesignerHost designerHost;

        public BandViewPainter(System.IServiceProvider serviceProvider, DevExpress.XtraPrinting.PrintingSystem printingSystem)
        {
            designerHost = serviceProvider?.GetService(typeof(System.ComponentModel.Design.IDesignerHost)) as System.ComponentModel.Design.IDesignerHost;
            PrintingSystem = printingSystem;
        }

        public DevExpress.XtraPrinting.PrintingSystem PrintingSystem { get; }
        /// <summary>The band being painted.</summary>
        public Band Band { get; set; }
        protected XtraReport Report => designerHost?.RootComponent as XtraReport;
        protected DevExpress.XtraReports.Design.ZoomService ZoomService => DevExpress.XtraReports.Design.ZoomService.GetInstance(designerHost);
        /// <summary>Draws the band's content; the stand-in's base draws none.</summary>
        protected virtual void DrawContent(DevExpress.Utils.Drawing.IGraphicsCache cache) { }
    }

    /// <summary>A band view printed in several columns: the part of the band outside the column.</summary>
    public interface IColumnBandViewInfo
    {
        RectangleF GetNonColumnBounds();
    }

    /// <summary>Paints a band's caption strip.</summary>
    public class BandCaptionPainter { }

    /// <summary>Paints the margin bands' views.</summary>
    public class MarginBandViewPainter : IBandViewPainter { }

    /// <summary>The controls a band view shows, with the warnings found on them.</summary>
    public interface IBandControlsProvider
    {
        System.Collections.IList BandControls { get; }
        Dictionary<XRControl, XRControlWarning> ControlsInfo { get; }
        Dictionary<XRControl, XRControlWarning> XBandControlsInfo { get; }
    }

    /// <summary>A problem found on a control (e.g. overlapping or outside its band).</summary>
    public class XRControlWarning { }

    /// <summary>The colours band views are drawn with.</summary>
    public static class BandColors
    {
        public static Color BorderColor => SystemColors.ControlDark;
        public static Color MarginColor => SystemColors.ControlDarkDark;
        public static Color ContourColor => SystemColors.ControlDark;
    }

    /// <summary>The caption strip of a band: its button, image and text parts and its whole bounds.</summary>
    public class BandCaptionViewInfo
    {
        protected RectangleF fButtonBounds, fImageBounds, fTextBounds;

        public BandCaptionViewInfo(DevExpress.XtraReports.Design.IDesignFrame designFrame, Image image, int level)
        {
            DesignFrame = designFrame;
            Image = image;
            Level = level;
        }

        public DevExpress.XtraReports.Design.IDesignFrame DesignFrame { get; }
        public Image Image { get; }
        public int Level { get; }
        public bool RightToLeft { get; set; }
        public RectangleF Bounds { get; set; }
        public RectangleF ButtonBounds => fButtonBounds;
        public RectangleF ImageBounds => fImageBounds;
        public RectangleF TextBounds => fTextBounds;
        public virtual bool HasTopBorder { get; set; } = true;
        public virtual bool HasBottomBorder { get; set; } = true;
        public int CaptionHeight => GetCaptionHeight(HasBottomBorder);
        internal virtual BandViewInfoLayout ViewInfoLayout => null;

        /// <summary>A line of the default font with a little padding, plus the bottom border's pixel.</summary>
        protected virtual int GetCaptionHeight(bool hasBottomBorder) =>
            System.Windows.Forms.Control.DefaultFont.Height + 4 + (hasBottomBorder ? 1 : 0);

        public virtual void Calculate(PointF location, float width) =>
            Bounds = new RectangleF(location.X, location.Y, width, CaptionHeight);

        public virtual void ApplyLocationOffset(float x, float y)
        {
            RectangleF r = Bounds;
            r.Offset(x, y);
            Bounds = r;
        }
    }

    /// <summary>How a band view's parts are laid out.</summary>
    public class BandViewInfoLayout { }

    public interface IBandViewInfo { }

    /// <summary>Paints band views; BackColor is the band surface's fill.</summary>
    public class BandViewPainterBase<T> where T : IBandViewInfo
    {
        public static Color BackColor => SystemColors.Window;
    }
}

namespace DevExpress.XtraReports.Design.View
{
    /// <summary>The controls a band shows on the design surface.</summary>
    public class BandControlsProvider
    {
        public BandControlsProvider(Band band) { Band = band; }
        protected Band Band { get; }
        /// <summary>Whether a subreport's own report was changed and must be saved; the base knows of none.</summary>
        protected virtual bool IsSubreportChanged(XRSubreport subreport) => false;
    }
}
