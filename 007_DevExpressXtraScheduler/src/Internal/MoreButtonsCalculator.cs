/*
 * Base for more-button calculators: it checks and keeps the view info and computes the minimum
 * button size once, when it is constructed. Subclasses implement CreateMoreButtons using that size
 * and the painter's coordinate converter. The final layout calculator gets a calculator from the
 * view info for each container and stores its buttons there.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.Internal {
    public abstract class MoreButtonsCalculator {
        #region Fields
        readonly Size moreButtonSize;
        readonly SchedulerViewInfoBase viewInfo;
        #endregion
        public MoreButtonsCalculator(SchedulerViewInfoBase viewInfo) {
            Guard.ArgumentNotNull(viewInfo, "viewInfo");
            this.viewInfo = viewInfo;
            // The size is fixed at construction, so a calculator uses the same size for every
            // container.
            this.moreButtonSize = this.viewInfo.CalculateMoreButtonMinSize();
        }
        #region Properties
        protected SchedulerViewInfoBase ViewInfo { get { return viewInfo; } }
        protected SchedulerCoordConverter CoordConverter { get { return ViewInfo.Painter.CoordConverter; } }
        protected Size MoreButtonSize { get { return moreButtonSize; } }
        #endregion
        public abstract MoreButtonCollection CreateMoreButtons(AppointmentDescriptorCollection intermediateResult, SchedulerViewCellContainer cellContainer);
    }
}
