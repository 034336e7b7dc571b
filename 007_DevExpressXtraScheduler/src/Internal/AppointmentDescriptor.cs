/*
 * Holds an appointment, its resource and the layout values computed for it: start and end cell
 * indexes with offsets, plus the first and last positions and position count filled in by the
 * position calculators.
 */
#region Using Directives

using DevExpress.XtraScheduler.Drawing;

#endregion

namespace DevExpress.XtraScheduler.Internal {
	internal class AppointmentDescriptor : IAppointmentDescriptor, IAppointmentView {
		Appointment appointment;
		public AppointmentDescriptor(Appointment appointment, Resource resource) {
			this.appointment = appointment;			
			// Interval is a new TimeInterval built from the appointment's start and end, and can
			// be replaced without touching the appointment.
			this.Interval = new TimeInterval(appointment.Start, appointment.End);
			this.Resource = resource;
		}
		public Appointment Appointment { get { return appointment; } }
		public TimeInterval Interval { get; set; }
		public Resource Resource { get; set; }
		public int StartCellIndex {	get; set; }
		public double StartCellOffset {	get; set; }
		public int EndCellIndex { get; set; }
		public double EndCellOffset { get; set; }
		public int FirstPosition { get; set; }
		public int LastPosition { get; set; }
		public int PositionCount { get; set; }
	}
}
