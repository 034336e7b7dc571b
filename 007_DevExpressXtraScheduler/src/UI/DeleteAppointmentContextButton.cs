/*
 * Deletes the clicked appointment through the scheduler control. The glyph is loaded once per type
 * and shared by every instance.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraScheduler.Drawing;
namespace DevExpress.XtraScheduler.UI {
	public class DeleteAppointmentContextButton : DefaultAppointmentContextButton {
		static readonly Image DeleteAppointmentContextButtonImage = LoadImage("Delete");
		public DeleteAppointmentContextButton() : base(DeleteAppointmentContextButtonImage) { }
		internal override void OnContextButtonClick(SchedulerControl control, AppointmentViewInfo viewInfo) {
			// viewInfo is non-null here because the base click handler filters out a null one.
			control.DeleteAppointment(viewInfo.Appointment);
		}
	}
}
