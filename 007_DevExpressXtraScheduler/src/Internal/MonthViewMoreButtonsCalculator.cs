/*
 * Builds the "more" buttons for a month view from the per-cell positions that layout recorded in
 * MaxAppointmentPositionByCells. Each cell whose recorded position is zero or above gets one
 * button. The button carries the cell's interval and resource, points down, and uses the cell
 * start as its target view start. It sits on the bottom edge of the padded cell: at the right side
 * normally, at the left side in right-to-left layouts.
 */
namespace DevExpress.XtraScheduler.Internal
{
    using System;

    #region MonthViewMoreButtonsCalculator
    public class MonthViewMoreButtonsCalculator : MoreButtonsCalculator
    {
        #region Constructors

        public MonthViewMoreButtonsCalculator(DevExpress.XtraScheduler.Drawing.SchedulerViewInfoBase viewInfo)
            : base(viewInfo) {
        }
        #endregion

        private DevExpress.XtraScheduler.Drawing.MonthViewInfo ViewInfo { get { return (DevExpress.XtraScheduler.Drawing.MonthViewInfo)base.ViewInfo; } }
        protected DevExpress.XtraScheduler.Drawing.AppointmentPainter Painter { get { return ViewInfo.Painter.AppointmentPainter; } }
        protected bool IsRightToLeft { get { return Painter.IsRightToLeft; } }
        #region ISchedulerViewInfo Members

        public override DevExpress.XtraScheduler.Drawing.MoreButtonCollection CreateMoreButtons(DevExpress.XtraScheduler.AppointmentDescriptorCollection intermediateResult, DevExpress.XtraScheduler.Drawing.SchedulerViewCellContainer cellContainer)
        {
            DevExpress.XtraScheduler.Drawing.MoreButtonCollection res = new DevExpress.XtraScheduler.Drawing.MoreButtonCollection();

            // A null position array means no per-cell positions were computed, so an empty
            // collection is returned, as it is when the view hides more buttons.
            if (!ViewInfo.View.ShowMoreButtons || cellContainer.MaxAppointmentPositionByCells == null)
                return res;

            for (int i = 0; i < cellContainer.Cells.Count; i++)
            {
                DevExpress.XtraScheduler.Drawing.SchedulerViewCellBase cell = cellContainer.Cells[i];
                // Any value of zero or above marks the cell, so a cell whose hidden appointments
                // start at position 0 still gets a button. Negative values such as -1 mark none.
                if (cellContainer.MaxAppointmentPositionByCells[i] >= 0)
                {
                    res.Add(CreateMoreButton(cell, cell.Interval.Start));
                }
            }

            return res;
        }
        protected internal virtual DevExpress.XtraScheduler.Drawing.MoreButton CreateMoreButton(DevExpress.XtraScheduler.Drawing.SchedulerViewCellBase cell, DateTime viewStart)
        {
            DevExpress.XtraScheduler.Drawing.MoreButton info = ViewInfo.CreateMoreButton();

            info.Interval = cell.Interval.Clone(false);
            info.Bounds = CalculateMoreButtonBounds(cell);
            info.Resource = cell.Resource;
            info.DirectionUp = false;
            info.TargetViewStart = viewStart;
            return info;
        }
        /// <summary>
        /// Example: a cell from 100 to 200, paddings of 2 and a 20-by-10 button give left 102,
        /// right 198 and width 20. The button starts at max(102, 178) = 178 normally, or min(198,
        /// 102) = 102 in right-to-left. Its top is one pixel above bottom - 10. A cell only 8
        /// pixels wide after padding narrows the button to 8 and starts it at the left edge.
        /// </summary>
        private System.Drawing.Rectangle CalculateMoreButtonBounds(DevExpress.XtraScheduler.Drawing.SchedulerViewCellBase cell)
        {
            System.Drawing.Rectangle rect = cell.Bounds;
            System.Drawing.Size buttonSize = MoreButtonSize;
            int width = buttonSize.Width;
            int height = buttonSize.Height;
            int left = rect.Left + Painter.LeftPadding;
            int right = rect.Right - Painter.RightPadding;
            int startX = IsRightToLeft ?
                Math.Min(right, left) :
                Math.Max(left, right - width);
            int actualWidth = Math.Min(width, right - left);

            return new System.Drawing.Rectangle(startX, cell.Bounds.Bottom - height - 1, actualWidth, height);
        }
        #endregion
    }
    #endregion
}
