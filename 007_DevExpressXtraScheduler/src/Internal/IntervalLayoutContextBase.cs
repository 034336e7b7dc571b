/*
 * Base layout context for views whose appointments are cut into fixed-length steps. A subclass
 * supplies the first step through CalculateStepInterval, and this class emits each step that an
 * appointment crosses within the visible time.
 */
#region Using Directives

using DevExpress.XtraScheduler.Drawing;
using System.Collections.Generic;

#endregion


namespace DevExpress.XtraScheduler.Internal {
	public abstract class IntervalLayoutContextBase : LayoutContextBase {
		protected abstract TimeInterval CalculateStepInterval(TimeInterval viewInterval);
		public IntervalLayoutContextBase(SchedulerViewBase view)
			: base(view) {
		}	   
		protected override IEnumerable<IntervalResource> GetViewBasedIntervalResources() {
			foreach (SchedulerViewCellContainer container in ViewInfo.PreliminaryLayoutResult.CellContainers)
				yield return new IntervalResource(container.Interval, container.Resource);
		}
		protected override IEnumerable<TimeInterval> SnapAppointmentIntervalToViewBasedBounds(TimeInterval interval) {
			TimeInterval viewInterval = GetViewActualVisibleTime();
			if (!interval.IntersectsWithExcludingBoundsEx(viewInterval))
				yield break;
			TimeInterval step = CalculateStepInterval(viewInterval);
			// Each match is yielded as a clone because step is shifted by its own Duration on
			// every pass. For example, with one-day steps starting Monday and an appointment from
			// Monday noon lasting 36 hours, Monday and Tuesday are yielded, then the loop stops
			// because the appointment ends at Tuesday's step end.
			while (step.End <= viewInterval.End) {
				if (step.IntersectsWithExcludingBoundsEx(interval) && step.IntersectsWithExcludingBoundsEx(viewInterval))
					yield return step.Clone(false);
				if (interval.End <= step.End)
					yield break;
				step.Start = step.Start.Add(step.Duration);
			}
		}
	}
}
