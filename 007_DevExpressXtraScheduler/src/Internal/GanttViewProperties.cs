/*
 * Exposes timeline view properties as Gantt view properties, forwarding the interface's Changed
 * event to the inherited one.
 */
namespace DevExpress.XtraScheduler.Internal {
	using DevExpress.XtraScheduler.Native;

	#region GanttViewProperties
	public class GanttViewProperties : TimelineViewProperties, IGanttViewProperties {
		public GanttViewProperties() {
		}
		event SchedulerControlStateChangedEventHandler ISchedulerViewPropertiesBase.Changed {
			add { base.Changed				+= value; }
			remove { base.Changed	-= value; }
		}
	}
	#endregion
}
