/*
 * Supplies the Day View specifics to the preliminary layout: the stretch option, the custom
 * appointment layout event raised through DayView, and minimum sizes for the layout info.
 */
#region Using Directives

using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;

#endregion

namespace DevExpress.XtraScheduler.Internal {
	#region DayViewAppointmentPreliminaryLayoutCalculator
	class DayViewAppointmentPreliminaryLayoutCalculator : AppointmentPreliminaryLayoutCalculator {
		public DayViewAppointmentPreliminaryLayoutCalculator(SchedulerViewInfoBase viewInfo)
			: base(viewInfo) { }
		protected override bool StretchAppointments { get { return DayView.AppointmentDisplayOptions.StretchAppointments; } }
		DayView DayView { get { return ViewInfo.View as DayView; } }
		protected override bool RaiseCustomAppointmentLayout(AppointmentDescriptorCollection appointmentDescriptorCollection, ICustomAppointmentLayoutInfo appointmentLayoutInfo) {
			CustomAppointmentLayoutEventArgs e = new CustomAppointmentLayoutEventArgs(appointmentDescriptorCollection, appointmentLayoutInfo, new CustomAppointmentLayoutHelper());
			// The event's result goes back to the base calculator unchanged, and a new helper is
			// created for each raise.
			return DayView.RaiseCustomAppointmentLayout(e);
		}
		protected override CustomAppointmentLayoutInfo CreateCustomAppointmentLayoutInfo(SchedulerViewCellContainer cellContainer) {
			CustomAppointmentLayoutInfo info = base.CreateCustomAppointmentLayoutInfo(cellContainer);
			// The minimum appointment size is the time-cells painter's top and bottom border
			// widths plus the selected border width plus 2; e.g. 1 + 1 + 3 + 2 = 7. The minimum
			// cell size is the view's minimum row height.
			AppointmentPainter painter = DayView.ViewInfo.Painter.TimeCellsAppointmentPainter;
			info.AppointmentMinSize = painter.GetTopBorderWidth(null) + painter.GetBottomBorderWidth(null) +
				AppointmentViewInfo.SelectedBorderWidth + 2;
			info.CellMinSize = DayView.ViewInfo.CalculateMinRowHeight();
			return info;
		}
	}
	#endregion
}
