// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// What the appointment layout calculators of the day, month, timeline and gantt views work with: display
// options, view infos and painters of each view, cell containers, the thread manager (the stand-in runs
// each action at once on the calling thread), content layout calculators and small storage additions.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Internal;

namespace DevExpress.XtraScheduler
{
    public enum SchedulerAsyncMode { Disabled, SingleThread, Synchronous, Sync, Off }
    public enum AppointmentStatusDisplayType { Never, Time, Bounds }
    public enum SchedulerColorId { NoneLabel }

    public partial class AppointmentDisplayOptions
    {
        public bool StretchAppointments { get; set; }
        public int InnerAppointmentVerticalInterspacing { get; set; }
        public AppointmentStatusDisplayType StatusDisplayType { get; set; }
        public ViewInfoItemAlignment StatusAlignment { get; set; }
        public AppointmentSnapToCellsMode SnapToCellsMode { get; set; }
    }

    public class DayViewAppointmentDisplayOptions : AppointmentDisplayOptions
    {
        public bool ShowShadows { get; set; }
        public Padding ColumnPadding { get; set; }
    }

    public class MonthViewAppointmentDisplayOptions : AppointmentDisplayOptions
    {
        public bool ShowBordersForSameDayAppointments { get; set; }
    }

    public partial class SchedulerViewBase
    {
        AppointmentDisplayOptions displayOptions;
        SchedulerViewInfoBase viewInfo;
        public AppointmentDisplayOptions AppointmentDisplayOptions => displayOptions ?? (displayOptions = CreateAppointmentDisplayOptions());
        protected virtual AppointmentDisplayOptions CreateAppointmentDisplayOptions() => new AppointmentDisplayOptions();
        public SchedulerViewInfoBase ViewInfo => viewInfo ?? (viewInfo = CreateViewInfo());
        protected virtual SchedulerViewInfoBase CreateViewInfo() => new SchedulerViewInfoBase(this);
        public SchedulerAsyncMode UseAsyncMode { get; set; } = SchedulerAsyncMode.SingleThread;
        public ViewInfoThreadManager ThreadManager { get; } = new ViewInfoThreadManager();
        /// <summary>The colour of a resource; the stand-in assigns none.</summary>
        public Color GetResourceColor(object resourceId) => Color.Empty;
        public void Invalidate() => Control?.Invalidate();
    }

    public partial class DayView
    {
        public new DayViewAppointmentDisplayOptions AppointmentDisplayOptions => (DayViewAppointmentDisplayOptions)base.AppointmentDisplayOptions;
        protected override AppointmentDisplayOptions CreateAppointmentDisplayOptions() => new DayViewAppointmentDisplayOptions();
        public new DayViewInfo ViewInfo => (DayViewInfo)base.ViewInfo;
        protected override SchedulerViewInfoBase CreateViewInfo() => new DayViewInfo(this);
    }

    public partial class MonthView
    {
        public new MonthViewAppointmentDisplayOptions AppointmentDisplayOptions => (MonthViewAppointmentDisplayOptions)base.AppointmentDisplayOptions;
        protected override AppointmentDisplayOptions CreateAppointmentDisplayOptions() => new MonthViewAppointmentDisplayOptions();
        public new MonthViewInfo ViewInfo => (MonthViewInfo)base.ViewInfo;
        protected override SchedulerViewInfoBase CreateViewInfo() => new MonthViewInfo(this);
    }

    public partial class TimelineView
    {
        public new TimelineViewInfo ViewInfo => (TimelineViewInfo)base.ViewInfo;
        protected override SchedulerViewInfoBase CreateViewInfo() => new TimelineViewInfo(this);
    }

    public partial class GanttView
    {
        public new GanttViewInfo ViewInfo => (GanttViewInfo)base.ViewInfo;
        protected override SchedulerViewInfoBase CreateViewInfo() => new GanttViewInfo(this);
    }

    public partial class SchedulerControl
    {
        public bool IsDesignMode => DesignMode;
        /// <summary>The core control changes are applied to; the stand-in has none.</summary>
        public Native.ISchedulerControlChangeTarget InnerControl => null;
        public void SubscribeAppointmentContentLayoutCalculatorEvents(AppointmentContentLayoutCalculator calculator) { }
        public void UnsubscribeAppointmentContentLayoutCalculatorEvents(AppointmentContentLayoutCalculator calculator) { }
    }

    public interface ISchedulerStorage
    {
        AppointmentStorage Appointments { get; }
    }

    public partial class SchedulerDataStorage : ISchedulerStorage { }

    public class AppointmentLabel
    {
        public object Id { get; set; }
        public SchedulerColorId ColorId { get; set; }
    }

    public class AppointmentLabelCollection : List<AppointmentLabel>
    {
        public AppointmentLabel GetById(object id) => this.FirstOrDefault(l => Equals(l.Id, id));
    }

    public partial class AppointmentStorage
    {
        public AppointmentLabelCollection Labels { get; } = new AppointmentLabelCollection();
    }

    public partial class Appointment
    {
        public object LabelKey => Label;
        /// <summary>Whether the appointment starts and ends on the same day.</summary>
        public bool SameDay => Start.Date == End.Date || (End == End.Date && End - Start <= TimeSpan.FromDays(1) && End > Start);
    }

    public partial class AppointmentDescriptorCollection
    {
        /// <summary>Set once the collection's descriptors are calculated.</summary>
        public ManualResetEventSlim Signal { get; } = new ManualResetEventSlim(true);
    }

    /// <summary>An interval used as a dictionary key: equal when start and end are.</summary>
    public class TimeIntervalWrapper
    {
        public TimeIntervalWrapper(TimeInterval interval) { Interval = interval; }
        public TimeInterval Interval { get; }
        public override bool Equals(object obj) => obj is TimeIntervalWrapper w && w.Interval.Start == Interval.Start && w.Interval.End == Interval.End;
        public override int GetHashCode() => Interval.Start.GetHashCode() ^ Interval.End.GetHashCode();
    }
}

namespace DevExpress.XtraScheduler.Drawing
{
    public partial class SchedulerViewCellBase
    {
        public Rectangle ContentBoundsOrBounds => ContentBounds.IsEmpty ? Bounds : ContentBounds;
    }

    public partial class SchedulerViewCellContainer
    {
        public Rectangle ContentBounds { get; set; }
        public Rectangle PrevCalculatedBounds { get; set; }
        public bool IsCalculated { get; set; }
        public int ScrollOffset { get; set; }
        public int MinFirstVisibleIndex { get; set; } = -1;
        public int MaxLastVisibleIndex { get; set; } = -1;
        public AppointmentViewInfoCollection AppointmentViewInfos { get; } = new AppointmentViewInfoCollection();
        public Dictionary<TimeIntervalWrapper, MoreButton[]> MoreButtons { get; } = new Dictionary<TimeIntervalWrapper, MoreButton[]>();
    }

    /// <summary>A timeline row of cells.</summary>
    public class TimelineBase : SchedulerViewCellContainer
    {
        public TimeInterval PrevInterval { get; set; }
    }

    /// <summary>Moves a container's appointments and buttons by as much as the container moved since its last layout.</summary>
    public class ViewBaseItemsBoundsShifter
    {
        readonly SchedulerViewCellContainer container;
        ViewBaseItemsBoundsShifter(SchedulerViewCellContainer container) { this.container = container; }
        public static ViewBaseItemsBoundsShifter CreateShifter(SchedulerViewCellContainer container) => new ViewBaseItemsBoundsShifter(container);
        Size Offset => new Size(container.Bounds.X - container.PrevCalculatedBounds.X, container.Bounds.Y - container.PrevCalculatedBounds.Y);

        public void ShiftAppointmentViewInfoBounds()
        {
            Size offset = Offset;
            foreach (AppointmentViewInfo vi in container.AppointmentViewInfos) vi.Bounds = new Rectangle(vi.Bounds.Location + offset, vi.Bounds.Size);
        }

        public void ShiftMoreButtonsBounds(MoreButton[] buttons)
        {
            Size offset = Offset;
            foreach (MoreButton b in buttons) b.Bounds = new Rectangle(b.Bounds.Location + offset, b.Bounds.Size);
        }
    }

    public partial class ColoredSkinElementCache { }

    /// <summary>The appointment data a view info offers for layout.</summary>
    public interface ISupportAppointments
    {
        object AppointmentImages { get; }
        object DefaultAppointmentImages { get; }
        AppearanceObject AppointmentAppearance { get; }
        ColoredSkinElementCache ColoredSkinElementCache { get; }
    }

    public partial class SchedulerViewInfoBase : ISupportAppointments, Native.IViewAsyncAccessor
    {
        public SchedulerViewCellContainerCollection CellContainers => PreliminaryLayoutResult.CellContainers;
        public SchedulerAsyncMode UseAsyncMode => View.UseAsyncMode;
        public TimeZoneHelper TimeZoneHelper { get; } = new TimeZoneHelper();
        public AppointmentDisplayOptions AppointmentDisplayOptions => View.AppointmentDisplayOptions;
        /// <summary>A fixed appointment height; 0 means it follows the text height.</summary>
        public int AppointmentHeight { get; set; }
        public bool ShowAppointmentStatusVertically { get; set; }
        public object AppointmentImages { get; set; }
        public object DefaultAppointmentImages { get; set; }
        public AppearanceObject AppointmentAppearance { get; } = new AppearanceObject();
        public ColoredSkinElementCache ColoredSkinElementCache { get; } = new ColoredSkinElementCache();
        public virtual XtraScheduler.Internal.MoreButtonsCalculator CreateMoreButtonsCalculator() => null;
        /// <summary>Whether cell containers show their own scroll bars; the stand-in's do not.</summary>
        public virtual bool ShouldShowContainerScrollBar() => false;
        /// <summary>Marks the container's appointments that are selected; the stand-in keeps no selection here.</summary>
        public void ApplySelection(SchedulerViewCellContainer container) { }
        /// <summary>Lays out the navigation buttons; the stand-in shows none.</summary>
        public void ExecuteNavigationButtonsLayoutCalculator(GraphicsCache cache) { }
    }

    public partial class PreliminaryLayoutResult
    {
        public List<AppointmentDescriptorCollection> AppointmentDescriptors { get; } = new List<AppointmentDescriptorCollection>();
    }

    public partial class SchedulerCoordConverter
    {
        public Point Transform(Rectangle bounds, int x, int y) => new Point(x, y);
    }

    public partial class AppointmentPainter
    {
        public SchedulerCoordConverter CoordConverter { get; set; } = new SchedulerCoordConverter();
        public virtual bool ShouldCacheSkinElementInfos => false;
        public virtual bool CanAdjustForeColor => false;
        public virtual bool ShowAppointmentShadow => false;
        public virtual int HorizontalInterspacing => 0;
        public virtual int RightShadowSize => 0;
        /// <summary>
        /// Status strip sizes, shadows, interspacing and content paddings all measure 0 in this
        /// stub. Layouts built on them therefore leave no room for a status line or shadow, whereas
        /// the library's painters return non-zero sizes.
        /// </summary>
        public virtual int VerticalStatusLineWidth => 0;
        public virtual int HorizontalStatusLineHeight => 0;
        public virtual int GetTopContentPadding(AppointmentViewInfo viewInfo) => 0;
        public virtual int GetBottomContentPadding(AppointmentViewInfo viewInfo) => 0;
    }

    public class DayViewPainter : ViewPainterBase
    {
        public AppointmentPainter TimeCellsAppointmentPainter { get; set; } = new AppointmentPainter(false);
    }

    public partial class DayViewInfo
    {
        public new DayViewPainter Painter => (DayViewPainter)base.Painter;
        public override XtraScheduler.Internal.MoreButtonsCalculator CreateMoreButtonsCalculator() => new DayViewMoreButtonsCalculator(this);
    }

    public partial class MonthViewInfo
    {
        public override XtraScheduler.Internal.MoreButtonsCalculator CreateMoreButtonsCalculator() => new MonthViewMoreButtonsCalculator(this);
    }

    public partial class TimelineViewInfo
    {
        public override XtraScheduler.Internal.MoreButtonsCalculator CreateMoreButtonsCalculator() => new TimelineViewMoreButtonsCalculator(this);
        public void UpdateContainerScrollBars() { }
    }

    public class GanttViewInfo : TimelineViewInfo
    {
        public GanttViewInfo(GanttView view) : base(view) { }
        /// <summary>Lays out the dependency arrows; the stand-in draws none.</summary>
        public void ExecuteDependenciesLayoutCalculator() { }
    }
}

namespace DevExpress.XtraScheduler.Internal
{
    /// <summary>Runs the layout work of a view; the stand-in runs each action at once on the calling thread.</summary>
    public class ViewInfoThreadManager
    {
        public void Run<T>(Action<T> action, T arg) => action(arg);
        public void Run<T1, T2>(Action<T1, T2> action, T1 arg1, T2 arg2) => action(arg1, arg2);
        public void WaitForAllThreads() { }
        public void WhenAllRunningThreadsFinish(Action action) => action();
        public void WhenAllRunningThreadsFinish<T>(Action<T> action, T arg) => action(arg);
    }

    /// <summary>Lays out an appointment's text and images inside its bounds; the stand-in's appointments show
    /// their text across the whole bounds, so there is nothing to place.</summary>
    public class AppointmentContentLayoutCalculator
    {
        public AppointmentContentLayoutCalculator(SchedulerViewInfoBase viewInfo, AppointmentPainter painter) { ViewInfo = viewInfo; Painter = painter; }
        public SchedulerViewInfoBase ViewInfo { get; }
        public AppointmentPainter Painter { get; }
        public virtual void CalculatePreliminaryContentLayout(GraphicsCache cache, AppointmentViewInfo viewInfo) { }
        public virtual void CalculateFinalContentLayout(GraphicsCache cache, AppointmentViewInfo viewInfo) { }
    }

    public class DayViewTimeCellAppointmentContentLayoutCalculator : AppointmentContentLayoutCalculator
    {
        public DayViewTimeCellAppointmentContentLayoutCalculator(SchedulerViewInfoBase viewInfo, AppointmentPainter painter) : base(viewInfo, painter) { }
    }

    public class MonthViewAppointmentContentLayoutCalculator : AppointmentContentLayoutCalculator
    {
        public MonthViewAppointmentContentLayoutCalculator(SchedulerViewInfoBase viewInfo, AppointmentPainter painter) : base(viewInfo, painter) { }
    }

    public class TimelineViewAppointmentContentLayoutCalculator : AppointmentContentLayoutCalculator
    {
        public TimelineViewAppointmentContentLayoutCalculator(SchedulerViewInfoBase viewInfo, AppointmentPainter painter) : base(viewInfo, painter) { }
    }

    /// <summary>Resources that stand for "all day" and "no resource".</summary>
    public static class ResourceAllDay { public static readonly Resource Resource = new Resource(); }
    public static class ResourceEmpty { public static readonly Resource Resource = new Resource(); }
}

namespace DevExpress.XtraScheduler.Internal.Implementations
{
    /// <summary>An appointment not kept in a storage.</summary>
    public class AppointmentInstance : Appointment
    {
        public AppointmentInstance(DateTime start, DateTime end) { Start = start; End = end; }
    }
}

namespace DevExpress.XtraScheduler.Native
{
    public interface ISchedulerControlChangeTarget
    {
        void UpdateStateIdentity();
    }

    /// <summary>A view info whose view can lay out on other threads.</summary>
    public interface IViewAsyncAccessor
    {
        SchedulerViewBase View { get; }
    }

    public static class ThreadUtils
    {
        public static void WaitFor(WaitHandle handle) => handle.WaitOne();
    }

    public static partial class RectUtils
    {
        public static Rectangle CreateRectangle(int left, int top, int right, int bottom) => Rectangle.FromLTRB(left, top, right, bottom);
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>A pool of graphics caches for layout off the UI thread; the stand-in hands out a screen cache.</summary>
    public static class GraphicsCachePool
    {
        /// <summary>
        /// Each call builds a new GraphicsCache over a new Graphics of the desktop window (handle
        /// zero). Nothing is pooled or reused between calls.
        /// </summary>
        public static GraphicsCache GetCache() => new GraphicsCache(Graphics.FromHwnd(IntPtr.Zero));
    }
}

namespace DevExpress.Skins
{
    public static class SchedulerSkins
    {
        public const string OptUseAppointmentColorization = nameof(OptUseAppointmentColorization);
        public const string SkinLabelCircle = nameof(SkinLabelCircle);
    }

    public static class SkinPainterHelper
    {
        /// <summary>A boolean property of the active skin; the stand-in's skins define none.</summary>
        public static bool GetSkinBooleanProperty(LookAndFeel.UserLookAndFeel lookAndFeel, string name) => false;
    }
}
