// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The layout of a scheduler view that the 007 pieces compute on: the view, its painter and the
// "more appointments" buttons.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

namespace DevExpress.XtraScheduler.Drawing
{
    public partial class SchedulerViewInfoBase
    {
        public SchedulerViewInfoBase(SchedulerViewBase view) { View = view; }

        public SchedulerViewBase View { get; }
        public ViewPainterBase Painter { get; set; } = new ViewPainterBase();
        public Rectangle Bounds { get; set; }
        /// <summary>The time the view shows.</summary>
        public TimeInterval Interval { get; set; }
        public CancellationTokenSource CancellationToken { get; set; } = new CancellationTokenSource();
        public PreliminaryLayoutResult PreliminaryLayoutResult { get; } = new PreliminaryLayoutResult();

        /// <summary>The smallest size of a "more appointments" button; the stand-in draws none, so it is empty.</summary>
        public virtual Size CalculateMoreButtonMinSize() => Size.Empty;
        public virtual MoreButton CreateMoreButton() => new MoreButton();
    }

    /// <summary>The cell containers the view's first layout pass produced.</summary>
    public partial class PreliminaryLayoutResult
    {
        public SchedulerViewCellContainerCollection CellContainers { get; } = new SchedulerViewCellContainerCollection();
    }

    public class SchedulerViewCellContainerCollection : List<SchedulerViewCellContainer> { }

    public partial class ViewPainterBase
    {
        public SchedulerCoordConverter CoordConverter { get; set; } = new SchedulerCoordConverter();
    }

    /// <summary>Maps rectangles of a horizontal layout into the view's orientation; the stand-in lays out
    /// horizontally only, so it returns them as they are.</summary>
    public partial class SchedulerCoordConverter
    {
        public Rectangle Transform(Rectangle bounds, Rectangle rect) => rect;
    }

    /// <summary>A button that scrolls the view to appointments that do not fit.</summary>
    public class MoreButton
    {
        public bool DirectionUp { get; set; }
        public Rectangle Bounds { get; set; }
        public TimeInterval Interval { get; set; }
        public DateTime TargetViewStart { get; set; }
        public Resource Resource { get; set; }
    }

    public class MoreButtonCollection : List<MoreButton> { }
}
