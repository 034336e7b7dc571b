// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Layout of the day, month and timeline views: their view infos, cell geometry, the appointment painter's
// paddings and border widths (the stand-in's painter adds none), and rectangle helpers.
using System.Drawing;

namespace DevExpress.XtraScheduler
{
    public enum TimeRulerHorizontalAlignment { Left, Right }

    public partial class SchedulerViewBase
    {
        public bool ShowMoreButtons { get; set; } = true;
    }

    public partial class DayView
    {
        public bool ShowMoreButtonsOnEachColumn { get; set; }
    }

    /// <summary>Days of a month in week rows.</summary>
    public partial class MonthView : SchedulerViewBase
    {
        public MonthView() : base(SchedulerViewType.Month) { }
    }

    /// <summary>Resources in rows along a time scale.</summary>
    public partial class TimelineView : SchedulerViewBase
    {
        public TimelineView() : base(SchedulerViewType.Timeline) { }
        internal TimelineView(SchedulerViewType type) : base(type) { }
        public bool TimelineScrollBarVisible { get; set; }
    }
}

namespace DevExpress.XtraScheduler.Drawing
{
    public partial class SchedulerViewCellBase
    {
        public Rectangle Bounds { get; set; }
        public Rectangle ContentBounds { get; set; }
        /// <summary>The bounds in the scrolled area.</summary>
        public Rectangle ScrollBounds { get; set; }
        public Resource Resource { get; set; }
    }

    public partial class SchedulerViewCellContainer
    {
        public Rectangle Bounds { get; set; }
        public int FirstVisibleIndex { get; set; }
        public int LastVisibleIndex { get; set; }
        /// <summary>Per cell, the highest stacking position of an appointment that did not fit (-1: all fit).</summary>
        public double[] MaxAppointmentPositionByCells { get; set; }
    }

    /// <summary>Draws appointments; the stand-in's painter has no paddings or borders.</summary>
    public partial class AppointmentPainter : BorderObjectPainter
    {
        public AppointmentPainter(bool isRightToLeft) : base(isRightToLeft) { }
        public virtual int LeftPadding => 0;
        public virtual int RightPadding => 0;
        public virtual int TopPadding => 0;
        public virtual int BottomPadding => 0;
    }

    public partial class ViewPainterBase
    {
        public AppointmentPainter AppointmentPainter { get; set; } = new AppointmentPainter(false);
    }

    /// <summary>What the cells' first layout pass found: the bounds of the rows of cells.</summary>
    public class CellsPreliminaryLayoutResult
    {
        public Rectangle RowsBounds { get; set; }
    }

    public partial class DayViewInfo : SchedulerViewInfoBase
    {
        public DayViewInfo(DayView view) : base(view) { }
        public new DayView View => (DayView)base.View;
        public CellsPreliminaryLayoutResult CellsPreliminaryLayoutResult { get; } = new CellsPreliminaryLayoutResult();
        public Size GapBetweenLeftTimeRulerAndCellsAreaBounds { get; set; }
        /// <summary>The first time ruler on that side (the stand-in lays out none).</summary>
        public TimeRuler GetFirstTimeRuler(TimeRulerHorizontalAlignment alignment) => null;
    }

    public partial class MonthViewInfo : SchedulerViewInfoBase
    {
        public MonthViewInfo(MonthView view) : base(view) { }
    }

    public partial class TimelineViewInfo : SchedulerViewInfoBase
    {
        public TimelineViewInfo(TimelineView view) : base(view) { }
        public new TimelineView View => (TimelineView)base.View;
    }
}

namespace DevExpress.XtraScheduler.Native
{
    public static partial class RectUtils
    {
        public static Rectangle GetLeftSideRect(Rectangle rect, int width) => new Rectangle(rect.Left, rect.Top, width, rect.Height);
    }
}
