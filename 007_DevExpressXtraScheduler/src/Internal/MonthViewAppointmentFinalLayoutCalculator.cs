/*
 * Final layout for Month View: turns descriptors into horizontal appointment bars stacked in rows
 * inside day cells. A descriptor whose row does not fit the first visible cell's height gets no
 * view info. When more buttons are shown, its row is recorded per cell in
 * MaxAppointmentPositionByCells instead. Bounds run from the start cell to the end cell, and
 * StretchAppointments can make rows taller to fill the cell.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Linq;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;

#endregion

namespace DevExpress.XtraScheduler.Internal {
	#region MonthViewAppointmentFinalLayoutCalculator
	class MonthViewAppointmentFinalLayoutCalculator : AppointmentFinalLayoutCalculator {
		public MonthViewAppointmentFinalLayoutCalculator(SchedulerViewInfoBase viewInfo, GraphicsCache cache)
			: base(viewInfo, cache) { }
		protected override bool StretchAppointments { get { return MonthView.AppointmentDisplayOptions.StretchAppointments; } }
		protected override int AppointmentOffset { get { return MonthView.AppointmentDisplayOptions.InnerAppointmentVerticalInterspacing; } }
		MonthView MonthView { get { return ViewInfo.View as MonthView; } }
		protected override AppointmentContentLayoutCalculator CreateAppointmentContentLayoutCalculator() {
			return new MonthViewAppointmentContentLayoutCalculator(ViewInfo, Painter);
		}
		internal override void AfterCalculated(SchedulerViewCellContainer cellContainer) {
			cellContainer.IsCalculated = true;
		}
		/// <summary>
		/// Returns true once AfterCalculated has marked the container as calculated.
		/// </summary>
		internal override bool ShouldCalculatedLayout(SchedulerViewCellContainer cellContainer) {
			return cellContainer.IsCalculated;
		}
		protected override AppointmentViewInfoCollection CalculateFinalLayoutForCellInfo(AppointmentDescriptorCollection intermediateViewInfos, SchedulerViewCellContainer cellContainer) {
			AppointmentViewInfoCollection result = new AppointmentViewInfoCollection();
			if (intermediateViewInfos.Count == 0)
				return result;
			// Each pass resets every cell to -1, meaning no hidden appointment, so values from an
			// earlier pass do not carry over.
			cellContainer.MaxAppointmentPositionByCells = Enumerable.Repeat(-1.0, cellContainer.Cells.Count).ToArray();
			// The row limit comes from the first visible cell's content height and applies to
			// every cell of the container; at -1, every descriptor with a non-negative
			// FirstPosition is hidden.
			int contentHeight = CalculateAppointmentMaxIndex(cellContainer.Cells[cellContainer.FirstVisibleIndex].ContentBounds.Height);
			foreach (IAppointmentDescriptor intermediateViewInfo in intermediateViewInfos) {
				if (ViewInfo.CancellationToken.IsCancellationRequested)
					return new AppointmentViewInfoCollection();
				// With a row limit of 4, a descriptor at FirstPosition 5 is hidden and one at
				// FirstPosition 4 is drawn.
				if (intermediateViewInfo.FirstPosition > contentHeight)
					CalculatedMaxAppointmentPositionByCells(cellContainer, intermediateViewInfo);
				else {
					AppointmentViewInfo viewInfo = CreateAppointmentViewInfo(intermediateViewInfo, cellContainer);
					result.Add(viewInfo);
				}
			}
			if (ViewInfo.CancellationToken.IsCancellationRequested)
				return new AppointmentViewInfoCollection();
			return result;
		}
		void CalculatedMaxAppointmentPositionByCells(SchedulerViewCellContainer cellContainer, IAppointmentDescriptor viewInfo) {
			// Nothing is recorded unless more buttons are shown; each cell the descriptor covers
			// keeps the largest hidden FirstPosition seen.
			if (!ShowMoreButtons) return;
			for (int i = viewInfo.StartCellIndex; i <= viewInfo.EndCellIndex; i++)
				cellContainer.MaxAppointmentPositionByCells[i] = System.Math.Max(cellContainer.MaxAppointmentPositionByCells[i], viewInfo.FirstPosition);
		}
		protected override AppointmentViewInfo CreateAppointmentViewInfo(Appointment appointment, TimeZoneHelper timeZoneHelper) {
			return new HorizontalAppointmentViewInfo(appointment, timeZoneHelper);
		}
		protected override Rectangle CalculateViewInfoBounds(IAppointmentDescriptor intermediateViewInfo, SchedulerViewCellContainer cellContainer) {
			Rectangle startBounds = cellContainer.Cells[intermediateViewInfo.StartCellIndex].ContentBounds;
			Rectangle endBounds = cellContainer.Cells[intermediateViewInfo.EndCellIndex].ContentBounds;
			// The horizontal edges come from the padded start and end cells, each passed through
			// the coordinate converter; the vertical extent runs from the start cell top to the
			// end cell bottom, inside the padding.
			int left = startBounds.Left + Painter.LeftPadding;
			int right = endBounds.Right - Painter.RightPadding;
			left = Painter.CoordConverter.Transform(startBounds, left, startBounds.Top).X;
			right = Painter.CoordConverter.Transform(endBounds, right, endBounds.Bottom).X;
			Rectangle bounds = RectUtils.CreateRectangle(left, startBounds.Top + Painter.TopPadding, right, endBounds.Bottom - Painter.BottomPadding);
			// Without stretching, each row is the bar height plus the offset. With stretching, the
			// height is shared among min(row limit, PositionCount) + 1 rows but never drops below
			// that, and LastPosition is capped at the row limit; e.g. 96 px, limit 4,
			// PositionCount 2 gives 32 px rows instead of 18 + 1.
			double heightPerRow = AppointmentViewInfoHeight + AppointmentOffset;
			int lastPosition = intermediateViewInfo.LastPosition;
			if (StretchAppointments) {
				int maxAppointmentCount = CalculateAppointmentMaxIndex(startBounds.Height);
				lastPosition = Math.Min(lastPosition, maxAppointmentCount);
				heightPerRow = Math.Max((double)bounds.Height / (Math.Min(maxAppointmentCount, intermediateViewInfo.PositionCount) + 1), heightPerRow);
			}
			// Taking AppointmentOffset off the bottom leaves that gap between consecutive rows.
			return Rectangle.FromLTRB(bounds.Left, bounds.Top + (int)(intermediateViewInfo.FirstPosition * heightPerRow), bounds.Right,
					(int)(bounds.Top + heightPerRow * (lastPosition + 1) - AppointmentOffset));
		}
		protected override void CalculateViewInfoBorders(IAppointmentDescriptor intermediateViewInfo, AppointmentViewInfo viewInfo) {
			bool showBorders = ShouldShowBorders(viewInfo);
			viewInfo.HasTopBorder = true;
			viewInfo.HasBottomBorder = true;
			// Top and bottom borders always show. The left border shows only if the appointment
			// starts within the interval, and the right only if it ends within it. Same-day
			// appointments lose both unless ShowBordersForSameDayAppointments is set.
			viewInfo.HasLeftBorder = intermediateViewInfo.Appointment.Start >= intermediateViewInfo.Interval.Start && showBorders;
			viewInfo.HasRightBorder = intermediateViewInfo.Appointment.End <= intermediateViewInfo.Interval.End && showBorders;
		}
		bool ShouldShowBorders(AppointmentViewInfo viewInfo) {
			return !viewInfo.Appointment.SameDay || ((MonthView)ViewInfo.View).AppointmentDisplayOptions.ShowBordersForSameDayAppointments;
		}
		/// <summary>
		/// Gives the index of the last row that fits: (cell height - paddings + offset) / (bar
		/// height + offset) - 1; e.g. 100 px, paddings 2 and 2, offset 1, bar 18 gives 97 / 19 = 5
		/// rows, index 4. It returns -1 when there is no room or the bar height is not positive.
		/// </summary>
		int CalculateAppointmentMaxIndex(int cellHeight) {
			double workingHeight = cellHeight - Painter.TopPadding - Painter.BottomPadding + AppointmentOffset;
			if (workingHeight == int.MaxValue || workingHeight <= 0 || AppointmentViewInfoHeight <= 0)
				return -1;
			return (int)(workingHeight / (AppointmentViewInfoHeight + AppointmentOffset)) - 1;
		}
	}
	#endregion
}
