// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Collections.Generic;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler.Internal
{
    /// <summary>A time interval of one resource.</summary>
    public class IntervalResource
    {
        public IntervalResource(TimeInterval interval, Resource resource) { Interval = interval; Resource = resource; }
        public TimeInterval Interval { get; }
        public Resource Resource { get; }
    }

    /// <summary>What a view's layout works over: the intervals and resources it shows and how an
    /// appointment's interval is cut to them.</summary>
    public abstract partial class LayoutContextBase
    {
        protected LayoutContextBase(SchedulerViewBase view) { View = view; }

        public SchedulerViewBase View { get; }
        public SchedulerViewInfoBase ViewInfo { get; set; }

        protected abstract IEnumerable<IntervalResource> GetViewBasedIntervalResources();
        protected abstract IEnumerable<TimeInterval> SnapAppointmentIntervalToViewBasedBounds(TimeInterval interval);

        /// <summary>The time the view shows (empty before the view has a layout).</summary>
        protected TimeInterval GetViewActualVisibleTime() => ViewInfo?.Interval ?? TimeInterval.Empty;
    }
}
