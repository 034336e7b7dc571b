/*
 * Opens the clicked appointment. It gets the command factory service from the control, asks it for
 * the edit-appointment query command and executes that command with the clicked appointment.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraScheduler.Commands;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Internal;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Services;
namespace DevExpress.XtraScheduler.UI {
	public class OpenAppointmentContextButton : DefaultAppointmentContextButton {
		static readonly Image OpenAppointmentContextButtonImage = LoadImage("Open");
		public OpenAppointmentContextButton() : base(OpenAppointmentContextButtonImage) { }
		internal override void OnContextButtonClick(SchedulerControl control, AppointmentViewInfo viewInfo) {
			ISchedulerCommandFactoryService service = control.GetService<ISchedulerCommandFactoryService>();
			// When the control offers no command factory service, the click does nothing.
			if (service != null) {
				EditAppointmentQueryCommand command = service.CreateCommand(SchedulerCommandId.EditAppointmentQuery) as EditAppointmentQueryCommand;
				// A null command, or one of another type, skips execution without an error.
				if (command != null)
					command.Execute(viewInfo.Appointment);
			}
		}
	}
}
