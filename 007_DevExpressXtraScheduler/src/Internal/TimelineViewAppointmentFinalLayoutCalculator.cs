/*
 * Turns timeline appointment descriptors into horizontal appointment view infos. Each descriptor's
 * pixel bounds come from its start and end cells, the fractional offsets within them and its
 * stacking position. An appointment whose first position is beyond what the first visible cell's
 * height can hold is recorded per cell in MaxAppointmentPositionByCells for the more-buttons
 * calculators. It is dropped unless the container scroll bar is shown. Stretching divides the
 * available height among positions. Work returns an empty result once the view's cancellation
 * token is set, and bounds shifting runs only when async mode is off.
 */
namespace DevExpress.XtraScheduler.Internal
{
    using System;
    using System.Linq;
    using DevExpress.XtraScheduler.Drawing;
    using DevExpress.XtraScheduler.Native;

    #region TimelineViewAppointmentFinalLayoutCalculator
    internal class TimelineViewAppointmentFinalLayoutCalculator : AppointmentFinalLayoutCalculator
    {
        public TimelineViewAppointmentFinalLayoutCalculator(SchedulerViewInfoBase viewInfo, DevExpress.Utils.Drawing.GraphicsCache cache)
            : base(viewInfo, cache)
        {
        }
        protected override bool StretchAppointments { get { return TimelineView.AppointmentDisplayOptions.StretchAppointments; } }
        protected override int AppointmentOffset { get { return TimelineView.AppointmentDisplayOptions.InnerAppointmentVerticalInterspacing; } }

        TimelineView TimelineView { get { return ViewInfo.View as TimelineView; } }
        #region AppointmentFinalLayoutCalculator members
        /// <summary>
        /// For each timeline that has a previous interval, moves the existing appointment and
        /// more-button bounds, then records the current bounds as PrevCalculatedBounds for the next
        /// shift. Nothing is shifted without view info or when async mode is on.
        /// </summary>
        protected override void ShiftBounds(SchedulerViewCellContainerCollection cellContainers)
        {
            if (TimelineView.ViewInfo == null)
                return;

            if (TimelineView.ViewInfo.UseAsyncMode != SchedulerAsyncMode.Off)
                return;

            foreach (TimelineBase timelineBase in cellContainers)
            {
                if (timelineBase == null || timelineBase.PrevInterval == null)
                    continue;

                ViewBaseItemsBoundsShifter boundsShifter = ViewBaseItemsBoundsShifter.CreateShifter(timelineBase);
                boundsShifter.ShiftAppointmentViewInfoBounds();
                // MoreButtons holds button collections as entry values; SelectMany flattens them
                // into one array for the shifter.
                boundsShifter.ShiftMoreButtonsBounds(timelineBase.MoreButtons.SelectMany(entry => entry.Value).ToArray());
                timelineBase.PrevCalculatedBounds = timelineBase.Bounds;
            }

        }
        internal override void CopyCalculatedAppointmentViewInfosToCellContainer(AppointmentViewInfoCollection appointmentViewInfos, SchedulerViewCellContainer cellContainer)
        {
            // The collection is cleared and refilled while its lock is held, so code that locks
            // the same collection never sees it half replaced.
            lock (cellContainer.AppointmentViewInfos)
            {
                cellContainer.AppointmentViewInfos.Clear();
                cellContainer.AppointmentViewInfos.AddRange(appointmentViewInfos);
            }
        }
        protected override AppointmentContentLayoutCalculator CreateAppointmentContentLayoutCalculator()
        {
            return new TimelineViewAppointmentContentLayoutCalculator(ViewInfo, Painter);
        }
        internal override bool ShouldCalculatedLayout(SchedulerViewCellContainer cellContainer)
        {
            // Only containers already marked as calculated take part in final layout.
            return cellContainer.IsCalculated;
        }
        protected override AppointmentViewInfoCollection CalculateFinalLayoutForCellInfo(AppointmentDescriptorCollection intermediateViewInfos, SchedulerViewCellContainer cellContainer)
        {
            AppointmentViewInfoCollection result = new AppointmentViewInfoCollection();
            if (intermediateViewInfos.Count == 0)
                return result;

            // Every cell is reset to -1, meaning nothing is hidden, so positions from an earlier
            // pass do not carry over.
            cellContainer.MaxAppointmentPositionByCells = Enumerable.Repeat(-1d, cellContainer.Cells.Count).ToArray();

            // Capacity is measured on the first visible cell's content height. When it is -1,
            // every descriptor with a first position of 0 or more counts as overflowing.
            int appointmentMaxIndex = CalculateAppointmentMaxIndex(cellContainer.Cells[cellContainer.FirstVisibleIndex].ContentBounds.Height);
            foreach (IAppointmentDescriptor intermediateViewInfo in intermediateViewInfos)
            {
                if (ViewInfo.CancellationToken.IsCancellationRequested)
                    return new AppointmentViewInfoCollection();

                // With a capacity of 3, a descriptor at position 4 is recorded for the more
                // buttons.
                if (intermediateViewInfo.FirstPosition > appointmentMaxIndex)
                {
                    CalculatedMaxAppointmentPositionByCells(cellContainer, intermediateViewInfo);

                    // When the container scroll bar is shown, overflowing appointments still get
                    // view infos, since they can be scrolled into view. Otherwise they only feed
                    // the more buttons.
                    if (!ViewInfo.ShouldShowContainerScrollBar())
                        continue;
                }
                AppointmentViewInfo viewInfo = CreateAppointmentViewInfo(intermediateViewInfo, cellContainer);
                result.Add(viewInfo);
            }

            if (ViewInfo.CancellationToken.IsCancellationRequested)
                return new AppointmentViewInfoCollection();

            return result;
        }
        /// <summary>
        /// Does nothing unless more buttons are shown. Each spanned cell keeps the larger of its
        /// stored value and the descriptor's first position. For example, a descriptor over cells 2
        /// to 4 at position 5 raises each of those cells to at least 5.
        /// </summary>
        void CalculatedMaxAppointmentPositionByCells(SchedulerViewCellContainer cellContainer, IAppointmentDescriptor viewInfo)
        {
            if (!ShowMoreButtons)
                return;
            for (int index = viewInfo.StartCellIndex; index <= viewInfo.EndCellIndex; index++)
                cellContainer.MaxAppointmentPositionByCells[index] = Math.Max(cellContainer.MaxAppointmentPositionByCells[index], viewInfo.FirstPosition);
        }
        protected override AppointmentViewInfo CreateAppointmentViewInfo(Appointment appointment, TimeZoneHelper timeZoneHelper)
        {
            return new HorizontalAppointmentViewInfo(appointment, timeZoneHelper);
        }
        /// <summary>
        /// Example: a start cell at left 100, width 50, offset 0.2 and left padding 2 gives left =
        /// 112. An end cell at right 300, width 50, offset 0.1 and right padding 2 gives right =
        /// 293. Both x values are then transformed for right-to-left. With height 20 and spacing 2,
        /// each position takes 22 pixels, so positions 1 to 1 span top+22 to top+42.
        /// </summary>
        protected override System.Drawing.Rectangle CalculateViewInfoBounds(IAppointmentDescriptor intermediateViewInfo, SchedulerViewCellContainer cellContainer)
        {
            System.Drawing.Rectangle firstItemBounds = cellContainer.Cells[intermediateViewInfo.StartCellIndex].ContentBounds;
            System.Drawing.Rectangle lastItemBounds = cellContainer.Cells[intermediateViewInfo.EndCellIndex].ContentBounds;
            int left = firstItemBounds.Left + Painter.LeftPadding + (int)(Math.Round((double)firstItemBounds.Width * intermediateViewInfo.StartCellOffset));
            int right = lastItemBounds.Right - Painter.RightPadding - (int)(Math.Round((double)lastItemBounds.Width * intermediateViewInfo.EndCellOffset));

            left = Painter.CoordConverter.Transform(firstItemBounds, left, firstItemBounds.Top).X;
            right = Painter.CoordConverter.Transform(lastItemBounds, right, lastItemBounds.Bottom).X;

            System.Drawing.Rectangle actualRect = RectUtils.CreateRectangle(left, firstItemBounds.Top + Painter.TopPadding, right, lastItemBounds.Bottom - Painter.BottomPadding);

            double appointmentHeight = AppointmentViewInfoHeight + AppointmentOffset;
            int lastPosition = intermediateViewInfo.LastPosition;
            // Stretching caps the last position at the capacity. It also widens each position to
            // the rectangle height divided by the shown position count, if that is larger. A
            // 100-pixel rectangle with capacity 3 and PositionCount 1 gives max(100 / 2, 22) = 50.
            if (StretchAppointments)
            {
                int appointmentMaxIndex = CalculateAppointmentMaxIndex(firstItemBounds.Height);
                lastPosition = Math.Min(lastPosition, appointmentMaxIndex);
                appointmentHeight = Math.Max((double)actualRect.Height / (Math.Min(appointmentMaxIndex, intermediateViewInfo.PositionCount) + 1), appointmentHeight);
            }

            return System.Drawing.Rectangle.FromLTRB(
                actualRect.Left,
                actualRect.Top + (int)(intermediateViewInfo.FirstPosition * appointmentHeight),
                actualRect.Right,
                (int)(actualRect.Top + (appointmentHeight * (lastPosition + 1)) - AppointmentOffset)
                );
        }
        /// <summary>
        /// Top and bottom borders are always drawn. A left border appears only when the appointment
        /// starts inside the descriptor's interval, and a right border only when it ends inside it,
        /// so a clipped side shows no border.
        /// </summary>
        protected override void CalculateViewInfoBorders(IAppointmentDescriptor intermediateViewInfo, AppointmentViewInfo viewInfo)
        {
            bool shouldshowBorders = ShouldShowBorders(viewInfo);
            viewInfo.HasTopBorder = true;
            viewInfo.HasBottomBorder = true;
            viewInfo.HasLeftBorder = intermediateViewInfo.Appointment.Start >= intermediateViewInfo.Interval.Start & shouldshowBorders;
            viewInfo.HasRightBorder = intermediateViewInfo.Appointment.End <= intermediateViewInfo.Interval.End & shouldshowBorders;
        }
        protected override void AfterFinalLayoutCalculation()
        {
            // Scroll bar updates are deferred until all running threads for the view info finish,
            // so they use the finished layout.
            TimelineView.ThreadManager.WhenAllRunningThreadsFinish(vi => vi.UpdateContainerScrollBars(), TimelineView.ViewInfo);
            base.AfterFinalLayoutCalculation();
        }
        bool ShouldShowBorders(AppointmentViewInfo viewInfo)
        {
            return true;
        }
        /// <summary>
        /// Returns the highest stacking index that fits in the cell. One spacing is added back
        /// because the last appointment needs no trailing gap. For example, height 100, paddings 2
        /// and 2, spacing 2 and appointment height 20 give 98 / 22 = 4, minus 1 = 3, so positions 0
        /// to 3 fit. It returns -1 for an int.MaxValue height, for no room, or for a non-positive
        /// appointment height, which also avoids dividing by zero.
        /// </summary>
        int CalculateAppointmentMaxIndex(int cellHeight)
        {
            double result = cellHeight - Painter.TopPadding - Painter.BottomPadding + AppointmentOffset;
            if (result == int.MaxValue || result <= 0 || AppointmentViewInfoHeight <= 0)
                return -1;
            return (int)(result / (AppointmentViewInfoHeight + AppointmentOffset)) - 1;
        }
        #endregion
    }
    #endregion
}
