/*
 * Month View preliminary layout that reads StretchAppointments from the Month View options and
 * raises the custom appointment layout event through MonthView.
 */
#region Using Directives
using DevExpress.XtraScheduler.Drawing;
#endregion

namespace DevExpress.XtraScheduler.Internal {
	#region MonthViewAppointmentPreliminaryLayoutCalculator
	class MonthViewAppointmentPreliminaryLayoutCalculator : AppointmentPreliminaryLayoutCalculator {
		public MonthViewAppointmentPreliminaryLayoutCalculator(SchedulerViewInfoBase viewInfo)
			: base(viewInfo) {
		}
		protected override bool StretchAppointments { get { return MonthView.AppointmentDisplayOptions.StretchAppointments; } }
		MonthView MonthView { get { return ViewInfo.View as MonthView; } }
		protected override bool RaiseCustomAppointmentLayout(AppointmentDescriptorCollection appointmentDescriptorCollection, ICustomAppointmentLayoutInfo appointmentLayoutInfo) {
			// A new CustomAppointmentLayoutHelper is created for each raise, and the event's
			// result goes back to the base calculator.
			CustomAppointmentLayoutEventArgs e = new CustomAppointmentLayoutEventArgs(appointmentDescriptorCollection, appointmentLayoutInfo, new CustomAppointmentLayoutHelper());
			return MonthView.RaiseCustomAppointmentLayout(e);
		}
	}
	#endregion
}
