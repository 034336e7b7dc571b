/*
 * Supplies the Gantt View specifics to the preliminary layout: the stretch option, the custom
 * appointment layout event raised through GanttView, and minimum sizes for the layout info.
 */
#region Using Directives
using System;
using DevExpress.XtraScheduler.Drawing;
#endregion
namespace DevExpress.XtraScheduler.Internal {
	#region GanttViewAppointmentPreliminaryLayoutCalculator
	class GanttViewAppointmentPreliminaryLayoutCalculator : AppointmentPreliminaryLayoutCalculator {
		public GanttViewAppointmentPreliminaryLayoutCalculator(SchedulerViewInfoBase viewInfo)
			: base(viewInfo) {
		}
		protected override bool StretchAppointments { get { return GanttView.AppointmentDisplayOptions.StretchAppointments; } }
		GanttView GanttView { get { return ViewInfo.View as GanttView; } }
		protected override bool RaiseCustomAppointmentLayout(AppointmentDescriptorCollection appointmentDescriptorCollection, ICustomAppointmentLayoutInfo appointmentLayoutInfo) {
			CustomAppointmentLayoutEventArgs e = new CustomAppointmentLayoutEventArgs(appointmentDescriptorCollection, appointmentLayoutInfo, new CustomAppointmentLayoutHelper());
			// The event's result goes back to the base calculator unchanged, and a new helper is
			// created for each raise.
			return GanttView.RaiseCustomAppointmentLayout(e);
		}
		protected override CustomAppointmentLayoutInfo CreateCustomAppointmentLayoutInfo(SchedulerViewCellContainer cellContainer) {
			CustomAppointmentLayoutInfo info = base.CreateCustomAppointmentLayoutInfo(cellContainer);
			AppointmentPainter painter = GanttView.ViewInfo.Painter.AppointmentPainter;
			// minHeight starts at 0 and is replaced by delta, so the minimum appointment size
			// equals SelectedBorderWidth + 2.
			int delta = AppointmentViewInfo.SelectedBorderWidth + 2;
			int minHeight = 0;
			if (minHeight == 0)
				minHeight = delta;
			info.AppointmentMinSize = Math.Min(minHeight, delta);
			// The minimum cell size is the width of the view's base time scale.
			info.CellMinSize = GanttView.ViewInfo.BaseScale.Width;
			return info;
		}
	}
	#endregion
}
