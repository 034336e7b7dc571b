/*
 * Prepares timeline appointment layout before final placement. It raises the
 * CustomAppointmentLayout event through the timeline view and sets minimum sizes on the layout
 * info handed to handlers. Stretching follows the timeline's appointment display options.
 */
namespace DevExpress.XtraScheduler.Internal
{
    using System;
    using DevExpress.Utils;
    using DevExpress.XtraScheduler.Drawing;
    using DevExpress.XtraScheduler.Native;

    #region TimelineViewAppointmentPreliminaryLayoutCalculator
    internal class TimelineViewAppointmentPreliminaryLayoutCalculator : AppointmentPreliminaryLayoutCalculator
    {
        public TimelineViewAppointmentPreliminaryLayoutCalculator(SchedulerViewInfoBase viewInfo)
            : base(viewInfo)
        {
        }
        protected override bool StretchAppointments { get { return TimelineView.AppointmentDisplayOptions.StretchAppointments; } }

        TimelineView TimelineView { get { return ViewInfo.View as TimelineView; } }
        protected override bool RaiseCustomAppointmentLayout(AppointmentDescriptorCollection appointmentDescriptorCollection, ICustomAppointmentLayoutInfo appointmentLayoutInfo)
        {
            // A new helper is created for each raise, and the timeline view's result is returned
            // as is.
            CustomAppointmentLayoutEventArgs ea = new CustomAppointmentLayoutEventArgs(appointmentDescriptorCollection, appointmentLayoutInfo, new CustomAppointmentLayoutHelper());
            return TimelineView.RaiseCustomAppointmentLayout(ea);
        }
        /// <summary>
        /// AppointmentMinSize ends up as SelectedBorderWidth + 2. verticalInterspacing starts at 0
        /// and is replaced by that value, so the Min compares equal numbers. CellMinSize takes the
        /// width of the view's base scale.
        /// </summary>
        protected override CustomAppointmentLayoutInfo CreateCustomAppointmentLayoutInfo(SchedulerViewCellContainer cellContainer)
        {
            CustomAppointmentLayoutInfo appointmentLayoutInfo = base.CreateCustomAppointmentLayoutInfo(cellContainer);
            AppointmentPainter painter = TimelineView.ViewInfo.Painter.AppointmentPainter;
            int defaultMinValue = AppointmentViewInfo.SelectedBorderWidth + 2;
            int verticalInterspacing = 0;
            if (verticalInterspacing == 0)
                verticalInterspacing = defaultMinValue;
            appointmentLayoutInfo.AppointmentMinSize = Math.Min(verticalInterspacing, defaultMinValue);
            appointmentLayoutInfo.CellMinSize = TimelineView.ViewInfo.BaseScale.Width;
            return appointmentLayoutInfo;
        }
    }
    #endregion
}
