/*
 * Builds the final on-screen rectangles, borders and shadow flags for Day View appointments, one
 * cell container (column) at a time, from the descriptors made by preliminary layout.
 * CalculateFinalLayoutForCellInfo filters the descriptors of a container and passes the ones it
 * keeps to CreateAppointmentViewInfo. The bounds, border and property overrides here then shape
 * each view info. Geometry and padding come from the time-cells painter and the Day View
 * appointment display options.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;

#endregion

namespace DevExpress.XtraScheduler.Internal {
	#region DayViewAppointmentFinalLayoutCalculator
	class DayViewAppointmentFinalLayoutCalculator : AppointmentFinalLayoutCalculator {
		bool showShadow;
		public DayViewAppointmentFinalLayoutCalculator(SchedulerViewInfoBase viewInfo, GraphicsCache cache)
			: base(viewInfo, cache) {
			// Shadow visibility is fixed when the calculator is built, and both the view option
			// and the painter must allow it, so later option changes only reach calculators
			// created afterwards.
			showShadow = AppointmentDisplayOptions.ShowShadows && Painter.ShowAppointmentShadow;
		}
		#region Properties
		protected override AppointmentPainter Painter {
			get { return DayView.ViewInfo.Painter.TimeCellsAppointmentPainter; }
		}
		/// <summary>
		/// The horizontal gap between side-by-side appointments; CalculateViewInfoBounds takes it
		/// off the width of every appointment that does not sit in the last position.
		/// </summary>
		protected override int AppointmentOffset { get { return Painter.HorizontalInterspacing; } }
		DayView DayView {
			get { return ViewInfo.View as DayView; }
		}
		DayViewAppointmentDisplayOptions AppointmentDisplayOptions {
			get {
				return DayView.AppointmentDisplayOptions;
			}
		}
		bool ShowShadow { get { return showShadow; } }
		#endregion
		protected override AppointmentViewInfoCollection CalculateFinalLayoutForCellInfo(AppointmentDescriptorCollection intermediateViewInfos, SchedulerViewCellContainer cellContainer) {
			AppointmentViewInfoCollection result = new AppointmentViewInfoCollection();
			// Returns an empty collection when the container already holds as many view infos as
			// there are descriptors.
			if (cellContainer.AppointmentViewInfos.Count == intermediateViewInfos.Count) return result;
			int cellFirstIndex = cellContainer.FirstVisibleIndex;
			int cellLastIndex = cellContainer.LastVisibleIndex;
			int firstVisibleCellIndex = cellContainer.MinFirstVisibleIndex;
			int lastVisibleCellIndex = cellContainer.MaxLastVisibleIndex;
			// Also returns empty when the container's visible cell range lies inside its
			// MinFirstVisibleIndex..MaxLastVisibleIndex range.
			if (cellFirstIndex >= firstVisibleCellIndex && cellLastIndex <= lastVisibleCellIndex)  
				return result;
			foreach (IAppointmentDescriptor viewInfo in intermediateViewInfos) {
				// A cancelled calculation throws away everything built so far for this container.
				if (ViewInfo.CancellationToken.IsCancellationRequested)
					return new AppointmentViewInfoCollection();
				 
				// Keeps descriptors that overlap the visible cells, then only those where no
				// min/max range exists (-1) or that lie wholly outside it; e.g. with cells 10..20
				// visible and a range of 12..18, a descriptor on cells 19..20 is kept and one on
				// 14..16 is skipped.
				if (viewInfo.StartCellIndex <= cellLastIndex && viewInfo.EndCellIndex >= cellFirstIndex) {
					if (firstVisibleCellIndex == -1 || viewInfo.StartCellIndex > lastVisibleCellIndex || viewInfo.EndCellIndex < firstVisibleCellIndex) {
						AppointmentViewInfo lastAvi = CreateAppointmentViewInfo(viewInfo, cellContainer);
						result.Add(lastAvi);
					}
				}
			}
			return result;
		}
		protected override AppointmentContentLayoutCalculator CreateAppointmentContentLayoutCalculator() {
			return new DayViewTimeCellAppointmentContentLayoutCalculator(ViewInfo, Painter);
		}
		protected override AppointmentViewInfo CreateAppointmentViewInfo(Appointment appointment, TimeZoneHelper timeZoneHelper) {
			return new VerticalAppointmentViewInfo(appointment, timeZoneHelper);
		}
		#region CalculateBounds
		protected override Rectangle CalculateViewInfoBounds(IAppointmentDescriptor intermediateViewInfo, SchedulerViewCellContainer cellContainer) {
			// The width is split into PositionCount + 1 equal columns, and an appointment spans
			// FirstPosition..LastPosition; e.g. 200 px with PositionCount 3 gives 50 px columns,
			// so positions 1..2 start 50 px in and are 100 px wide less the shadow and, unless
			// LastPosition equals PositionCount, less the interspacing.
			int rightShadowSize = Painter.RightShadowSize;
			if (intermediateViewInfo.LastPosition != intermediateViewInfo.PositionCount)
				rightShadowSize += AppointmentOffset;
			Rectangle viewBounds = cellContainer.ContentBounds;
			int leftPadding = Painter.LeftPadding + AppointmentDisplayOptions.ColumnPadding.Left;
			int rightPadding = Painter.RightPadding + AppointmentDisplayOptions.ColumnPadding.Right;
			Rectangle startBounds = cellContainer.Cells[intermediateViewInfo.StartCellIndex].ContentBounds;
			startBounds = Rectangle.FromLTRB(viewBounds.Left + leftPadding,
				startBounds.Top, viewBounds.Right - rightPadding, startBounds.Bottom);
			Rectangle endBounds = cellContainer.Cells[intermediateViewInfo.EndCellIndex].ContentBounds;
			double widthPerColumn = (double)startBounds.Width / (intermediateViewInfo.PositionCount + 1);
			int width = (int)((intermediateViewInfo.LastPosition - intermediateViewInfo.FirstPosition + 1) * widthPerColumn) - rightShadowSize;
			int left = startBounds.Left + (int)(intermediateViewInfo.FirstPosition * widthPerColumn);
			// The top moves down and the bottom moves up by a fraction of their cell heights: a 20
			// px cell with StartCellOffset 0.25 puts the top 5 px below the cell top, and
			// ScrollOffset shifts both edges by the scrolled amount.
			int top = startBounds.Top + cellContainer.ScrollOffset + (int)Math.Round(startBounds.Height * intermediateViewInfo.StartCellOffset);
			int bottom = endBounds.Bottom + cellContainer.ScrollOffset - (int)Math.Round(endBounds.Height * intermediateViewInfo.EndCellOffset);
			return Painter.CoordConverter.Transform(viewBounds, new Rectangle(left, top, width,
				bottom - top));
		}
		#endregion
		protected override void CalculateViewInfoBorders(IAppointmentDescriptor intermediateViewInfo, AppointmentViewInfo viewInfo) {
			viewInfo.HasRightBorder = true;
			viewInfo.HasLeftBorder = true;
			// The appointment times are converted to client time before comparing, so the top
			// border shows only when the appointment starts at or after this descriptor's interval
			// start and the bottom border only when it ends at or before its end; a part that
			// continues past the interval is drawn open on that side.
			TimeInterval timeInterval = ViewInfo.TimeZoneHelper.ToClientTime(new TimeInterval(intermediateViewInfo.Appointment.Start, intermediateViewInfo.Appointment.End));
			viewInfo.HasTopBorder = timeInterval.Start >= intermediateViewInfo.Interval.Start;
			viewInfo.HasBottomBorder = timeInterval.End <= intermediateViewInfo.Interval.End;
		}
		protected override void CalculateViewInfoProperties(AppointmentViewInfo appViewInfo, SchedulerViewCellContainer cellContainer) {
			// The base properties are set first, then the shadow flag cached in the constructor is
			// applied.
			base.CalculateViewInfoProperties(appViewInfo, cellContainer);
			appViewInfo.ShowShadow = ShowShadow;
		}
	}
	#endregion
}
