// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// What is drawn for one appointment: its view info, the status strip items and the bordered boxes they use.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraScheduler.Drawing
{
    public enum ViewInfoItemAlignment { Left, Right, Top, Bottom, BottomLeft }

    /// <summary>A box with one-sided border strips whose widths the painter gives.</summary>
    public class BorderObjectViewInfo
    {
        public Rectangle Bounds { get; set; }
        public Rectangle LeftBorderBounds { get; set; }
        public Rectangle TopBorderBounds { get; set; }
        public Rectangle RightBorderBounds { get; set; }
        public Rectangle BottomBorderBounds { get; set; }

        public void CalcBorderBounds(BorderObjectPainter painter)
        {
            Rectangle b = Bounds;
            int l = painter.GetLeftBorderWidth(this), t = painter.GetTopBorderWidth(this), r = painter.GetRightBorderWidth(this), w = painter.GetBottomBorderWidth(this);
            LeftBorderBounds = new Rectangle(b.Left, b.Top, l, b.Height);
            TopBorderBounds = new Rectangle(b.Left, b.Top, b.Width, t);
            RightBorderBounds = new Rectangle(b.Right - r, b.Top, r, b.Height);
            BottomBorderBounds = new Rectangle(b.Left, b.Bottom - w, b.Width, w);
        }
    }

    public class BorderObjectPainter
    {
        public BorderObjectPainter(bool isRightToLeft) { IsRightToLeft = isRightToLeft; }
        public bool IsRightToLeft { get; }
        public virtual int GetLeftBorderWidth(BorderObjectViewInfo viewInfo) => 0;
        public virtual int GetRightBorderWidth(BorderObjectViewInfo viewInfo) => 0;
        public virtual int GetTopBorderWidth(BorderObjectViewInfo viewInfo) => 0;
        public virtual int GetBottomBorderWidth(BorderObjectViewInfo viewInfo) => 0;
        protected virtual void DrawLeftBorder(GraphicsCache cache, BorderObjectViewInfo viewInfo) { }
        protected virtual void DrawTopBorder(GraphicsCache cache, BorderObjectViewInfo viewInfo) { }
        protected virtual void DrawRightBorder(GraphicsCache cache, BorderObjectViewInfo viewInfo) { }
        protected virtual void DrawBottomBorder(GraphicsCache cache, BorderObjectViewInfo viewInfo) { }

        public void DrawBorders(GraphicsCache cache, BorderObjectViewInfo viewInfo)
        {
            DrawLeftBorder(cache, viewInfo);
            DrawTopBorder(cache, viewInfo);
            DrawRightBorder(cache, viewInfo);
            DrawBottomBorder(cache, viewInfo);
        }
    }

    /// <summary>One layer of an appointment's status strip.</summary>
    public class AppointmentStatusViewInfo : BorderObjectViewInfo
    {
        public Brush Brush { get; set; }
        public TimeInterval Interval { get; set; } = TimeInterval.Empty;
        public Color BorderColor { get; set; }
        /// <summary>An explicit fill colour; Empty means the brush is used.</summary>
        public Color ActualColor { get; set; }
        public bool Selected { get; set; }
        public bool IsVerticalStatus { get; set; }
        public Brush GetBrush() => Brush;
    }

    /// <summary>An appointment's status strip: the background and the part the appointment covers.</summary>
    public class AppointmentViewInfoStatusItem
    {
        public AppointmentStatusViewInfo BackgroundViewInfo { get; } = new AppointmentStatusViewInfo();
        public AppointmentStatusViewInfo ForegroundViewInfo { get; } = new AppointmentStatusViewInfo();
        public ViewInfoItemAlignment Alignment { get; set; }
    }

    public class AppointmentViewInfo : BorderObjectViewInfo, IAppointmentView
    {
        /// <summary>The width of the frame drawn around a selected appointment (the stand-in draws none).</summary>
        public const int SelectedBorderWidth = 0;

        public AppointmentViewInfo(Appointment appointment) : this(appointment, null) { }
        public AppointmentViewInfo(Appointment appointment, XtraScheduler.Internal.TimeZoneHelper timeZoneHelper)
        {
            Appointment = appointment;
            Interval = appointment == null ? TimeInterval.Empty
                : timeZoneHelper != null ? timeZoneHelper.ToClientTime(new TimeInterval(appointment.Start, appointment.End)) : new TimeInterval(appointment.Start, appointment.End);
        }
        public Appointment Appointment { get; }
        /// <summary>The part of the appointment this view info shows.</summary>
        public TimeInterval Interval { get; }
        public SchedulerViewCellContainer ScrollContainer { get; set; }
        public Resource Resource { get; set; }
        public Color ResourceColor { get; set; }
        public bool HasLeftBorder { get; set; }
        public bool HasRightBorder { get; set; }
        public bool HasTopBorder { get; set; }
        public bool HasBottomBorder { get; set; }
        public bool ShowShadow { get; set; }
        /// <summary>The bounds inside the border.</summary>
        public Rectangle InnerBounds { get; set; }
        /// <summary>Keeps the skin elements the painter draws with; the stand-in's painter uses none.</summary>
        public void PrepareSkinElementInfoCache(AppointmentPainter painter, ColoredSkinElementCache cache) { }
        /// <summary>Adjusts text colours to the background; the stand-in draws no skin background to adjust to.</summary>
        public void AutoAdjustForeColor(AppointmentPainter painter) { }
        /// <summary>The cache a custom-draw handler paints with (set only while it runs).</summary>
        public GraphicsCache Cache { get; set; }
        public AppointmentStatus Status { get; set; }
        /// <summary>The item that shows the appointment's text (null until the content is laid out).</summary>
        public AppointmentViewInfoItem DisplayTextItem { get; set; }
        /// <summary>The bounds the appointment is seen in.</summary>
        public virtual Rectangle GetVisualBounds() => Bounds;
    }

    public class AppointmentViewInfoItem
    {
        public Utils.AppearanceObject Appearance { get; set; } = new Utils.AppearanceObject();
    }

    public class AppointmentViewInfoCollection : List<AppointmentViewInfo> { }

    /// <summary>An appointment laid out along rows of cells (month, timeline).</summary>
    public class HorizontalAppointmentViewInfo : AppointmentViewInfo
    {
        public HorizontalAppointmentViewInfo(Appointment appointment, XtraScheduler.Internal.TimeZoneHelper timeZoneHelper) : base(appointment, timeZoneHelper) { }
    }

    /// <summary>An appointment laid out down a column of time cells (day).</summary>
    public class VerticalAppointmentViewInfo : AppointmentViewInfo
    {
        public VerticalAppointmentViewInfo(Appointment appointment, XtraScheduler.Internal.TimeZoneHelper timeZoneHelper) : base(appointment, timeZoneHelper) { }
    }
}

namespace DevExpress.XtraScheduler.Drawing.Internal
{
    /// <summary>An appointment drawn fading in or out as a group is opened or closed.</summary>
    public class GroupAppointmentViewInfo : AppointmentViewInfo
    {
        public GroupAppointmentViewInfo(Appointment appointment) : base(appointment) { }
        public float Transparency { get; set; }
        public bool AnimationCompleted { get; private set; }
        public void AnimationComplete() => AnimationCompleted = true;
    }
}
