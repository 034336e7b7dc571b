/*
 * During a resize in async mode, recalculates the final layout with appointment calculation
 * suppressed, then queues a BoundsChanged apply to run later through the scheduler's action queue.
 */
#region Using Directives

using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;

#endregion

namespace DevExpress.XtraScheduler.Internal {
	public class WinSchedulerControlChangeManager : SchedulerControlChangeManager {
		public WinSchedulerControlChangeManager(SchedulerControl scheduler, List<SchedulerControlChangeType> changeTypes, ChangeActions actions)
			: base(changeTypes, actions) {
			this.Scheduler = scheduler;
		}
		SchedulerControl Scheduler { get; set; }
		protected internal override ChangeActions RecalcFinalLayout() {
			if (!IsResizing || !Scheduler.OptionsBehavior.UseAsyncMode)
				return base.RecalcFinalLayout();
			Scheduler.ActiveView.SuppressCalculateAppointments = true;
			try {
				ChangeActions actions = base.RecalcFinalLayout();
				Scheduler.ActionQueue.EnqueueAction(ForceApplyChangesBoundsChanged);
				return actions;
			}
			finally {
				// Runs even if the base call throws, so later layouts calculate appointments
				// again.
				Scheduler.ActiveView.SuppressCalculateAppointments = false;
			}
		}
		void ForceApplyChangesBoundsChanged() {
			Scheduler.ApplyChanges(SchedulerControlChangeType.BoundsChanged);
		}
	}
}
