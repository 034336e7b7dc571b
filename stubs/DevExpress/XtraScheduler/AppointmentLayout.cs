// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// What the scheduler's appointment layout works on: descriptors of the appointments of a cell run, the
// layout information of a run of cells, the cells themselves, and how appointments snap to cells.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraScheduler
{
    public partial class AppointmentDescriptorCollection : List<Internal.IAppointmentDescriptor>
    {
        public AppointmentDescriptorCollection() { }
        public AppointmentDescriptorCollection(TimeInterval interval, Resource resource) { Interval = interval; Resource = resource; }
        public TimeInterval Interval { get; }
        public Resource Resource { get; }
    }

    /// <summary>The run of cells (and its resource) that appointments are laid out on.</summary>
    public interface ICustomAppointmentLayoutInfo
    {
        TimeInterval Interval { get; }
        Resource Resource { get; }
    }

    public enum AppointmentSnapToCellsMode { Auto, Always }
}

namespace DevExpress.XtraScheduler.Drawing
{
    public partial class SchedulerViewCellBase
    {
        public TimeInterval Interval { get; set; }
    }

    public class SchedulerViewCellBaseCollection : List<SchedulerViewCellBase> { }

    /// <summary>The cells of one resource (a day column, a week row, a timeline row).</summary>
    public partial class SchedulerViewCellContainer
    {
        public SchedulerViewCellBaseCollection Cells { get; } = new SchedulerViewCellBaseCollection();
        public Resource Resource { get; set; }
        public TimeInterval Interval { get; set; }
    }
}

namespace DevExpress.XtraScheduler.Internal
{
    /// <summary>Converts storage times to the times the view shows; the stand-in shows them as stored.</summary>
    public class TimeZoneHelper
    {
        public TimeInterval ToClientTime(TimeInterval interval) => new TimeInterval(interval.Start, interval.End);
    }
}

namespace DevExpress.XtraScheduler.Native
{
    public static class DateTimeHelper
    {
        public static DateTime Max(DateTime a, DateTime b) => a > b ? a : b;
    }
}
