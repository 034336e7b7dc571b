/*
 * Timeline-based final layout for Gantt View that reads the stretch option and vertical spacing
 * from the Gantt display options, and schedules scroll-bar updates and dependency layout around
 * the base post-layout step.
 */
#region Using Directives
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;

#endregion

namespace DevExpress.XtraScheduler.Internal {
	#region GanttViewAppointmentFinalLayoutCalculator
	class GanttViewAppointmentFinalLayoutCalculator : TimelineViewAppointmentFinalLayoutCalculator {
		public GanttViewAppointmentFinalLayoutCalculator(SchedulerViewInfoBase viewInfo, GraphicsCache cache)
			: base(viewInfo, cache) {
		}
		protected override bool StretchAppointments { get { return GanttView.AppointmentDisplayOptions.StretchAppointments; } }
		protected override int AppointmentOffset { get { return GanttView.AppointmentDisplayOptions.InnerAppointmentVerticalInterspacing; } }
		GanttView GanttView { get { return ViewInfo.View as GanttView; } }
		protected override void AfterFinalLayoutCalculation() {
			GanttViewInfo ganttViewInfo = GanttView.ViewInfo;
			if(ganttViewInfo != null) {
				// The scroll-bar update is queued before the base step and the dependency layout
				// after it; both run once all running threads finish, and both are skipped when
				// the view has no view info.
				GanttView.ThreadManager.WhenAllRunningThreadsFinish<GanttViewInfo>(vi => vi.UpdateContainerScrollBars(), ganttViewInfo);
			}
			base.AfterFinalLayoutCalculation();
			if(ganttViewInfo != null) {
				GanttView.ThreadManager.WhenAllRunningThreadsFinish(() => ganttViewInfo.ExecuteDependenciesLayoutCalculator());
			}
		}
	}
	#endregion
}
