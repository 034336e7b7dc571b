/*
 * Builds the up and down "more" buttons for a Day View column when appointments lie above or below
 * its visible rows. For each direction CreateMoreButtons picks the nearest hidden descriptor and
 * works out the view start that would scroll it into sight. It places the button inside the column
 * or beside the time ruler, depending on ShowMoreButtonsOnEachColumn. Either button, both or
 * neither may be returned.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;

#endregion

namespace DevExpress.XtraScheduler.Internal {
	#region DayViewMoreButtonsCalculator
	public class DayViewMoreButtonsCalculator : MoreButtonsCalculator {
		public DayViewMoreButtonsCalculator(SchedulerViewInfoBase viewInfo)
			: base(viewInfo) {
		}
		DayViewInfo ViewInfo { get { return (DayViewInfo)base.ViewInfo; } }
		/// <summary>
		/// The up button is added first, then the down button, and each only when a hidden
		/// descriptor exists in that direction.
		/// </summary>
		public override MoreButtonCollection CreateMoreButtons(AppointmentDescriptorCollection intermediateResult, SchedulerViewCellContainer cellContainer) {
			MoreButtonCollection result = new MoreButtonCollection();
			IAppointmentDescriptor upIntermediateViewInfo = GetIntermediateViewInfoForUpMoreButton(intermediateResult, cellContainer.FirstVisibleIndex);
			if (upIntermediateViewInfo != null) {
				result.Add(CreateUpMoreButton(cellContainer, upIntermediateViewInfo));
			}
			IAppointmentDescriptor downIntermediateViewInfo = GetIntermediateViewInfoForDownMoreButton(intermediateResult, cellContainer.LastVisibleIndex);
			if (downIntermediateViewInfo != null) {
				result.Add(CreateDownMoreButton(cellContainer, downIntermediateViewInfo));
			}
			return result;
		}
		IAppointmentDescriptor GetIntermediateViewInfoForUpMoreButton(AppointmentDescriptorCollection intermediateResult, int firstVisibleCellIndex) {
			IAppointmentDescriptor result = null;
			// When the very first cell is visible nothing can lie above it, so there is no up
			// button.
			if (firstVisibleCellIndex == 0)
				return result;
			// Among descriptors that end before the first visible cell, keeps the one with the
			// greatest StartCellIndex, the nearest one above; on a tie the earlier one stays.
			foreach (IAppointmentDescriptor aivi in intermediateResult.Where(aivi => aivi.EndCellIndex < firstVisibleCellIndex && !(aivi.StartCellIndex == firstVisibleCellIndex))) {
				if (result == null || result.StartCellIndex < aivi.StartCellIndex)
					result = aivi;
			}
			return result;
		}
		IAppointmentDescriptor GetIntermediateViewInfoForDownMoreButton(AppointmentDescriptorCollection intermediateResult, int lasVisibleCellIndex) {
			IAppointmentDescriptor result = null;
			// Only the down search checks for cancellation; when cancelled, no down button is
			// made.
			if (ViewInfo.CancellationToken.IsCancellationRequested)
				return result;
			// Among descriptors that start after the last visible cell, keeps the one with the
			// smallest EndCellIndex; on a tie the earlier one stays.
			foreach (IAppointmentDescriptor aivi in intermediateResult.Where(aivi => aivi.StartCellIndex > lasVisibleCellIndex)) {
				if (result == null || result.EndCellIndex > aivi.EndCellIndex)
					result = aivi;
			}
			return result;
		}
		MoreButton CreateUpMoreButton(SchedulerViewCellContainer cellContainer, IAppointmentDescriptor intermediateViewInfo) {
			// Scrolling up puts the hidden appointment's start cell at the top of the view.
			DateTime viewStart = CalculateTargetViewStart(cellContainer, intermediateViewInfo.StartCellIndex);
			return CreateUpMoreButton(cellContainer, viewStart);
		}
		MoreButton CreateDownMoreButton(SchedulerViewCellContainer cellContainer, IAppointmentDescriptor intermediateViewInfo) {
			// Scrolling down keeps the current count of visible rows and ends them at the
			// appointment's end cell: with cells 16..31 visible and an end cell of 40, the new
			// first cell is 40 - 15 = 25; results below 0 are clamped to 0.
			int firstVisibleCellIndex = intermediateViewInfo.EndCellIndex - (cellContainer.LastVisibleIndex - cellContainer.FirstVisibleIndex);
			DateTime viewStart = CalculateTargetViewStart(cellContainer, Math.Max(0, firstVisibleCellIndex));
			return CreateDownMoreButton(cellContainer, viewStart);
		}
		DateTime CalculateTargetViewStart(SchedulerViewCellContainer cellContainer, int firstVisibleCellIndex) {
			return cellContainer.Cells[firstVisibleCellIndex].Interval.Start;
		}
		MoreButton CreateUpMoreButton(SchedulerViewCellContainer cellContainer, DateTime viewStart) {
			MoreButton displayObject = ViewInfo.CreateMoreButton();
			displayObject.DirectionUp = true;
			displayObject.Bounds = CalculateUpMoreButtonBounds(cellContainer);
			// The interval is copied from the first visible cell only when that index is
			// non-negative.
			if (cellContainer.FirstVisibleIndex >= 0)
				displayObject.Interval = cellContainer.Cells[cellContainer.FirstVisibleIndex].Interval.Clone(false);
			displayObject.TargetViewStart = viewStart;
			displayObject.Resource = cellContainer.Resource;
			return displayObject;
		}
		MoreButton CreateDownMoreButton(SchedulerViewCellContainer cellContainer, DateTime viewStart) {
			MoreButton displayObject = ViewInfo.CreateMoreButton();
			displayObject.DirectionUp = false;
			displayObject.Bounds = CalculateDownMoreButtonBounds(cellContainer);
			if (cellContainer.LastVisibleIndex >= 0)
				displayObject.Interval = cellContainer.Cells[cellContainer.LastVisibleIndex].Interval.Clone(false);
			displayObject.TargetViewStart = viewStart;
			displayObject.Resource = cellContainer.Resource;
			return displayObject;
		}
		/// <summary>
		/// The up button is right-aligned 1 px inside the available area and 2 px below its top.
		/// </summary>
		Rectangle CalculateUpMoreButtonBounds(SchedulerViewCellContainer cellContainer) {
			Rectangle availableBounds = CalculateMoreButtonAvailableBounds(cellContainer);
			Rectangle moreButtonBounds = new Rectangle(availableBounds.Right - MoreButtonSize.Width - 1, availableBounds.Top + 2,
				MoreButtonSize.Width, MoreButtonSize.Height);
			return CoordConverter.Transform(availableBounds, moreButtonBounds);
		}
		/// <summary>
		/// The down button is right-aligned 1 px inside the available area and 2 px above its
		/// bottom.
		/// </summary>
		Rectangle CalculateDownMoreButtonBounds(SchedulerViewCellContainer cellContainer) {
			Rectangle availableBounds = CalculateMoreButtonAvailableBounds(cellContainer);
			Rectangle moreButtonBounds = new Rectangle(availableBounds.Right - MoreButtonSize.Width - 1, 
				availableBounds.Bottom - MoreButtonSize.Height - 2, MoreButtonSize.Width, MoreButtonSize.Height);
			return CoordConverter.Transform(availableBounds, moreButtonBounds);
		}
		Rectangle CalculateMoreButtonAvailableBounds(SchedulerViewCellContainer cellContainer) {
			if (ViewInfo.View.ShowMoreButtonsOnEachColumn)
				return CalculateMoreButtonBoundsAtColumn(cellContainer);
			return CalculateMoreButtonBoundsAtTimeRuler();
		}
		Rectangle CalculateMoreButtonBoundsAtColumn(SchedulerViewCellContainer cellContainer) {
			// In per-column mode the area covers the first visible cell's horizontal extent, from
			// that cell's top down to the container's bottom.
			Rectangle firstBounds = cellContainer.Cells[cellContainer.FirstVisibleIndex].ScrollBounds;
			Rectangle lastBounds = cellContainer.Cells[cellContainer.LastVisibleIndex].ScrollBounds;
			return Rectangle.FromLTRB(firstBounds.Left, firstBounds.Top, firstBounds.Right, cellContainer.Bounds.Bottom);
		}
		Rectangle CalculateMoreButtonBoundsAtTimeRuler() {
			// In time ruler mode the area is a strip 4 px wider than the button and as tall as the
			// cell rows. When a left time ruler exists, the strip sits left of the rows, past the
			// gap between the ruler and the cells. Otherwise it is taken from the rows' own left
			// side.
			int width = 4 + MoreButtonSize.Width;
			Rectangle defaultRect = ViewInfo.CellsPreliminaryLayoutResult.RowsBounds;
			int gap = ViewInfo.GapBetweenLeftTimeRulerAndCellsAreaBounds.Width;
			if (ViewInfo.GetFirstTimeRuler(TimeRulerHorizontalAlignment.Left) == null)
				return CoordConverter.Transform(defaultRect, RectUtils.GetLeftSideRect(defaultRect, width));
			else
				return CoordConverter.Transform(defaultRect, new Rectangle(defaultRect.Left - width - gap, defaultRect.Top, width, defaultRect.Height));
		}
	}
	#endregion
}
