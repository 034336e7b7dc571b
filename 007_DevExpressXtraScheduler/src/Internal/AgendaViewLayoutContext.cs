/*
 * Lays out the agenda view by using the whole visible interval as a single step, so a visible
 * appointment maps to one segment spanning that interval.
 */
#region Using Directives

using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Internal;

#endregion

namespace DevExpress.XtraScheduler.Internal {
	public class AgendaViewLayoutContext : IntervalLayoutContextBase {
		public AgendaViewLayoutContext(AgendaView view)
			: base(view) {
		}
		protected override TimeInterval CalculateStepInterval(TimeInterval viewInterval) {
			// A clone is returned because the base class shifts the step's Start in place while
			// iterating.
			return viewInterval.Clone(false);
		}
	}
}
