/*
 * Turns the preliminary appointment descriptors for each cell container into final appointment
 * view infos and more buttons, and stores them in the matching container. CalculateLayout first
 * re-bases containers that were already calculated and resets the counters. It then handles each
 * descriptor collection either in a loop on the calling thread or as a job on the view's thread
 * manager; each job waits for its collection's signal. Every handled collection bumps a shared
 * counter, and the finishing step runs once after the last one. Subclasses supply the
 * per-container layout, the bounds, the borders and the content calculator.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Internal.Implementations;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.Internal {
    #region AppointmentFinalLayoutCalculator (abstract class)
    abstract class AppointmentFinalLayoutCalculator {
        #region Fields
        readonly SchedulerViewInfoBase viewInfo;
        readonly GraphicsCache cache;
        readonly AppointmentContentLayoutCalculator contentCalculator;
        /// <summary>
        /// Number of descriptor collections handled so far, skipped ones included; worker threads
        /// raise it with Interlocked and compare it with intermediateViewInfosToCalculateCount.
        /// </summary>
        internal int calculatedViewInfosCount;
        int intermediateViewInfosToCalculateCount;
        /// <summary>
        /// 0/1 flag; Interlocked.Exchange turns it to 1, so only the first job that sees the full
        /// count runs AfterFinalLayoutCalculation.
        /// </summary>
        int finalLayoutCalculated;
        readonly int appointmentViewInfoHeight;
        #endregion
        public AppointmentFinalLayoutCalculator(SchedulerViewInfoBase viewInfo, GraphicsCache cache) {
            Guard.ArgumentNotNull(viewInfo, "viewInfo");
            this.viewInfo = viewInfo;
            this.cache = cache;
            // Both calls below reach abstract or virtual members while derived constructor bodies
            // have not run yet, and they need viewInfo to be assigned first.
            this.contentCalculator = CreateAppointmentContentLayoutCalculator();
            this.appointmentViewInfoHeight = CalculateMinAppointmentHeight();
        }
        #region Properties
        protected SchedulerViewInfoBase ViewInfo { get { return viewInfo; } }
        protected virtual AppointmentPainter Painter { get { return ViewInfo.Painter.AppointmentPainter; } }
        protected int AppointmentViewInfoHeight { get { return appointmentViewInfoHeight; } }
        protected AppointmentContentLayoutCalculator ContentCalculator { get { return contentCalculator; } }
        protected bool ShowMoreButtons { get { return ViewInfo.View.ShowMoreButtons; } }
        protected virtual bool StretchAppointments { get { return false; } }
        protected virtual int AppointmentOffset { get { return 0; } }
        #endregion
        /// <summary>
        /// Exceptions raised on the calling thread are caught and discarded by the empty catch
        /// block below.
        /// </summary>
        public void CalculateLayout() {
            try {
                SchedulerControl control = ViewInfo.View.Control;
                // The subscription has to exist before any content layout runs;
                // AfterFinalLayoutCalculation removes it.
                control.SubscribeAppointmentContentLayoutCalculatorEvents(ContentCalculator);
                SchedulerViewCellContainerCollection cellContainers = ViewInfo.CellContainers;
                ShiftBounds(cellContainers);
                intermediateViewInfosToCalculateCount = ViewInfo.PreliminaryLayoutResult.AppointmentDescriptors.Count;
                calculatedViewInfosCount = 0;
                finalLayoutCalculated = 0;
                // Any mode other than SingleThread queues parallel jobs, and Synchronous also
                // blocks until they finish; in other parallel modes this method returns while jobs
                // still run. SingleThread calls the finishing step directly after the loop.
                if (ViewInfo.UseAsyncMode != SchedulerAsyncMode.SingleThread) {
                    RunParallelCalculations(ViewInfo, cellContainers);
                    if (ViewInfo.UseAsyncMode == SchedulerAsyncMode.Synchronous)
                        ViewInfo.View.ThreadManager.WaitForAllThreads();
                }
                else {
                    RunSequentialCalculations(ViewInfo, cellContainers);
                    AfterFinalLayoutCalculation();
                }
            } catch {
            }
        }
        /// <summary>
        /// For containers that were already calculated, a shifter adjusts the bounds of their
        /// existing appointment view infos and of the more buttons from all interval entries. It
        /// then records the current bounds as PrevCalculatedBounds, which the next shift works
        /// from.
        /// </summary>
        protected virtual void ShiftBounds(SchedulerViewCellContainerCollection cellContainers) {
            foreach (SchedulerViewCellContainer container in cellContainers) {
                if (!container.IsCalculated)
                    continue;
                ViewBaseItemsBoundsShifter itemsShifter = ViewBaseItemsBoundsShifter.CreateShifter(container);
                itemsShifter.ShiftAppointmentViewInfoBounds();
                itemsShifter.ShiftMoreButtonsBounds(container.MoreButtons.SelectMany(entry => entry.Value).ToArray());
                container.PrevCalculatedBounds = container.Bounds;
            }
        }
        void RunSequentialCalculations(SchedulerViewInfoBase viewInfoBase, SchedulerViewCellContainerCollection cellContainers) {
            foreach (AppointmentDescriptorCollection intermediateViewInfos in viewInfoBase.PreliminaryLayoutResult.AppointmentDescriptors) {
                // Matches on Resource with == and on an equal Interval; when no container matches
                // this gives null, which CalculateLayoutCore counts and skips.
                SchedulerViewCellContainer cellContainer = cellContainers.FirstOrDefault(ci => ci.Resource == intermediateViewInfos.Resource && ci.Interval.Equals(intermediateViewInfos.Interval));
                CalculateLayoutCore(intermediateViewInfos, cellContainer);
            }
        }
        void RunParallelCalculations(SchedulerViewInfoBase viewInfoBase, SchedulerViewCellContainerCollection cellContainers) {
            ViewInfoThreadManager threadManager = viewInfoBase.View.ThreadManager;
            foreach (AppointmentDescriptorCollection descriptorCollection in viewInfoBase.PreliminaryLayoutResult.AppointmentDescriptors) {
                // The collection and the containers reach the lambda as Run arguments, not as
                // captured loop variables.
                threadManager.Run(new Action<AppointmentDescriptorCollection, SchedulerViewCellContainerCollection>((intermediateViewInfos, containers) => {
                    // Blocks this job until the collection's wait handle is set.
                    ThreadUtils.WaitFor(intermediateViewInfos.Signal.WaitHandle);
                    try {
                        SchedulerViewCellContainer cellContainer = containers.FirstOrDefault(ci => ci.Resource == intermediateViewInfos.Resource && ci.Interval.Equals(intermediateViewInfos.Interval));
                        CalculateLayoutCore(intermediateViewInfos, cellContainer);
                        // Checked after this job's own increment: with 3 collections, the job
                        // whose increment makes the count 3 and that flips the flag from 0 runs
                        // the finishing step. A cancelled layout never runs it.
                        if (calculatedViewInfosCount == intermediateViewInfosToCalculateCount && !ViewInfo.CancellationToken.IsCancellationRequested && Interlocked.Exchange(ref finalLayoutCalculated, 1) == 0)
                            AfterFinalLayoutCalculation();
                    } catch (Exception err) {
                        // Failures after cancellation are swallowed; any other failure is rethrown
                        // wrapped, keeping the message.
                        if (viewInfoBase.CancellationToken.IsCancellationRequested)
                            return;
                        throw new Exception(err.Message, err);
                    }
                }), descriptorCollection, cellContainers);
            }
        }
        /// <summary>
        /// Every return path raises calculatedViewInfosCount exactly once, which the completion
        /// check in RunParallelCalculations relies on.
        /// </summary>
        void CalculateLayoutCore(AppointmentDescriptorCollection intermediateViewInfos, SchedulerViewCellContainer cellContainer) {
            if (cellContainer == null || ViewInfo.CancellationToken.IsCancellationRequested) {
                Interlocked.Increment(ref calculatedViewInfosCount);
                return;
            }
            if (ShouldCalculatedLayout(cellContainer)) {
                Interlocked.Increment(ref calculatedViewInfosCount);
                return;
            }
            // Visible indexes are captured before the calculation and later widen the container's
            // recorded range.
            int firstVisibleIndex = cellContainer.FirstVisibleIndex;
            int lastVisibleIndex = cellContainer.LastVisibleIndex;
            AppointmentViewInfoCollection viewInfos = CalculateFinalLayoutForCellInfo(intermediateViewInfos, cellContainer);
            MoreButtonCollection moreButtons = CreateMoreButtons(intermediateViewInfos, cellContainer);
            // Cancellation is checked again after the costly work, so results from a cancelled
            // pass never reach the container.
            if (ViewInfo.CancellationToken.IsCancellationRequested) {
                Interlocked.Increment(ref calculatedViewInfosCount);
                return;
            }
            // Appointment view infos are appended to the container, while its more buttons are
            // replaced.
            CopyCalculatedAppointmentViewInfosToCellContainer(viewInfos, cellContainer);
            CopyCalculatedMoreButtonsToCellContainer(moreButtons, cellContainer);
            cellContainer.PrevCalculatedBounds = cellContainer.Bounds;
            AfterCalculated(cellContainer);
            // A negative MinFirstVisibleIndex means no range has been recorded yet, so this pass
            // seeds it. The lines below then widen it: a recorded range 2..6 and a pass over 4..9
            // give 2..9.
            if (cellContainer.MinFirstVisibleIndex < 0) {
                cellContainer.MinFirstVisibleIndex = firstVisibleIndex;
                cellContainer.MaxLastVisibleIndex = lastVisibleIndex;
            }
            cellContainer.MinFirstVisibleIndex = Math.Min(cellContainer.MinFirstVisibleIndex, firstVisibleIndex);
            cellContainer.MaxLastVisibleIndex = Math.Max(cellContainer.MaxLastVisibleIndex, lastVisibleIndex);
            ViewInfo.ApplySelection(cellContainer);
            Interlocked.Increment(ref calculatedViewInfosCount);
        }
        /// <summary>
        /// True means skip: LastVisibleIndex 4 and FirstVisibleIndex 4 give 0 and the container is
        /// not laid out; 4 and 7 give 3 and layout proceeds.
        /// </summary>
        internal virtual bool ShouldCalculatedLayout(SchedulerViewCellContainer cellContainer) {
            return cellContainer.LastVisibleIndex - cellContainer.FirstVisibleIndex <= 0;
        }
        internal virtual void AfterCalculated(SchedulerViewCellContainer cellContainer) {
        }
        MoreButtonCollection CreateMoreButtons(AppointmentDescriptorCollection intermediateViewInfos, SchedulerViewCellContainer cellContainer) {
            MoreButtonsCalculator calculator = ViewInfo.CreateMoreButtonsCalculator();
            return calculator.CreateMoreButtons(intermediateViewInfos, cellContainer);
        }
        /// <summary>
        /// An empty result returns without taking the lock; otherwise the container's collection is
        /// locked because parallel jobs may write to it.
        /// </summary>
        internal virtual void CopyCalculatedAppointmentViewInfosToCellContainer(AppointmentViewInfoCollection appointmentViewInfos, SchedulerViewCellContainer cellContainer) {
            if (appointmentViewInfos.Count == 0)
                return;
            lock (cellContainer.AppointmentViewInfos) {
                cellContainer.AppointmentViewInfos.AddRange(appointmentViewInfos);
            }
        }
        /// <summary>
        /// Clears every earlier entry and stores one entry, keyed by the container's interval,
        /// holding an array copy of the buttons.
        /// </summary>
        void CopyCalculatedMoreButtonsToCellContainer(MoreButtonCollection moreButtons, SchedulerViewCellContainer cellContainer) {
            lock (cellContainer.MoreButtons) {
                cellContainer.MoreButtons.Clear();
                cellContainer.MoreButtons.Add(new TimeIntervalWrapper(cellContainer.Interval), moreButtons.ToArray());
            }
        }
        /// <summary>
        /// Runs once per CalculateLayout: on the calling thread in SingleThread mode, otherwise on
        /// the worker thread that completes the last collection. In design mode, navigation buttons
        /// are not laid out and the view is not invalidated. The navigation layout uses a pooled
        /// cache, not the constructor's cache.
        /// </summary>
        protected virtual void AfterFinalLayoutCalculation() {
            SchedulerViewInfoBase viewInfoCore = ViewInfo;
            if (viewInfoCore == null)
                return;
            UpdateStateIdentity(viewInfoCore);
            viewInfoCore.View.Control.UnsubscribeAppointmentContentLayoutCalculatorEvents(contentCalculator);
            if (!viewInfoCore.View.Control.IsDesignMode) {
                viewInfoCore.ExecuteNavigationButtonsLayoutCalculator(GraphicsCachePool.GetCache());
                viewInfoCore.View.Invalidate();
            }
        }
        void UpdateStateIdentity(SchedulerViewInfoBase schedulerViewInfo) {
            ISchedulerControlChangeTarget innerControl = schedulerViewInfo.View.Control.InnerControl;
            if (innerControl != null)
                innerControl.UpdateStateIdentity();
        }
        /// <summary>
        /// The order matters: the interval and ScrollContainer are set before the bounds, the
        /// bounds before the borders and content layout, and the skin element cache comes last.
        /// </summary>
        protected AppointmentViewInfo CreateAppointmentViewInfo(IAppointmentDescriptor intermediateViewInfo, SchedulerViewCellContainer cellContainer) {
            AppointmentViewInfo viewInfo = CreateAppointmentViewInfo(intermediateViewInfo.Appointment, ViewInfo.TimeZoneHelper);
            viewInfo.Interval.Start = intermediateViewInfo.Interval.Start;
            viewInfo.Interval.End = intermediateViewInfo.Interval.End;
            viewInfo.ScrollContainer = cellContainer;
            viewInfo.Bounds = CalculateViewInfoBounds(intermediateViewInfo, cellContainer);
            CalculateViewInfoBorders(intermediateViewInfo, viewInfo);
            CalculateContentLayout(viewInfo, cellContainer);
            CacheAppointmentViewInfosSkinElementInfo(viewInfo);
            return viewInfo;
        }
        /// <summary>
        /// Properties such as Resource and ResourceColor are set before the preliminary and then
        /// the final content layout.
        /// </summary>
        void CalculateContentLayout(AppointmentViewInfo appViewInfo, SchedulerViewCellContainer cellContainer) {
            GraphicsCache cacheCore = GetActualGraphicsCache();
            CalculateViewInfoProperties(appViewInfo, cellContainer);
            ContentCalculator.CalculatePreliminaryContentLayout(cacheCore, appViewInfo);
            ContentCalculator.CalculateFinalContentLayout(cacheCore, appViewInfo);
        }
        protected virtual void CalculateViewInfoProperties(AppointmentViewInfo appViewInfo, SchedulerViewCellContainer cellContainer) {
            // The all-day resource is shown as the empty resource.
            appViewInfo.Resource = cellContainer.Resource == ResourceAllDay.Resource ? ResourceEmpty.Resource : cellContainer.Resource;
            SchedulerViewInfoBase viewInfoCore = ViewInfo;
            if ((appViewInfo != null) && (viewInfoCore != null) && (viewInfoCore.View.Control != null)) {
                // Resource colour is applied only when the skin enables appointment colorization
                // and the appointment's label has the NoneLabel colour id.
                if (!SkinPainterHelper.GetSkinBooleanProperty(viewInfoCore.View.Control.LookAndFeel, SchedulerSkins.OptUseAppointmentColorization))
                    return;
                ISchedulerStorage storage = viewInfoCore.View.Control.DataStorage;
                if (storage == null)
                    return;
                AppointmentLabel label = (AppointmentLabel)storage.Appointments.Labels.GetById(appViewInfo.Appointment.LabelKey);
                if (label.ColorId == SchedulerColorId.NoneLabel)
                    appViewInfo.ResourceColor = viewInfoCore.View.GetResourceColor(appViewInfo.Resource.Id);
            }
        }
        void CacheAppointmentViewInfosSkinElementInfo(AppointmentViewInfo viewInfo) {
            if (!Painter.ShouldCacheSkinElementInfos)
                return;
            viewInfo.PrepareSkinElementInfoCache(Painter, ViewInfo.ColoredSkinElementCache);
            if (GetAdjustForeColor())
                viewInfo.AutoAdjustForeColor(Painter);
        }
        /// <summary>
        /// With Auto, the painter decides; any other mode is turned into the result by an explicit
        /// bool cast.
        /// </summary>
        bool GetAdjustForeColor() {
            if (ViewInfo.AppointmentDisplayOptions == null)
                return false;
            if (ViewInfo.AppointmentDisplayOptions.AutoAdjustForeColor == AdjustColorMode.Auto)
                return Painter.CanAdjustForeColor;
            else
                return (bool)ViewInfo.AppointmentDisplayOptions.AutoAdjustForeColor;
        }
        /// <summary>
        /// A nonzero AppointmentHeight is used as is. Otherwise content and frame heights are
        /// added: text 15 and images 16 give content 16; borders 1+1, paddings 2+2 and a status of
        /// 5 give a frame of 11; the minimum is 27.
        /// </summary>
        int CalculateMinAppointmentHeight() {
            int minHeight;
            if (ViewInfo.AppointmentHeight != 0)
                minHeight = ViewInfo.AppointmentHeight;
            else {
                int contentHeight = CalculateViewInfoContentHeight();
                int frameHeight = CalculateViewInfoFrameHeight();
                minHeight = contentHeight + frameHeight;
            }
            return minHeight;
        }
        int CalculateViewInfoContentHeight() {
            ISupportAppointments control = ViewInfo;
            object imageList = control.AppointmentImages;
            if (imageList == null)
                imageList = control.DefaultAppointmentImages;
            // Measuring a single space at unlimited width gives the height of one text line,
            // rounded up.
            SizeF sizeF = control.AppointmentAppearance.CalcTextSize(GetActualGraphicsCache(), " ", int.MaxValue);
            int textHeight = (int)Math.Ceiling(sizeF.Height);
            return Math.Max(textHeight, ImageCollection.GetImageListSize(imageList).Height);
        }
        int CalculateViewInfoFrameHeight() {
            // Two sample appointments, one zero-length and one spanning two days, are measured;
            // the larger value of each padding and border is taken, so the height fits both.
            AppointmentViewInfo appViewInfo = new HorizontalAppointmentViewInfo(new AppointmentInstance(DateTime.Today, DateTime.Today), ViewInfo.TimeZoneHelper);
            AppointmentViewInfo switchViewInfo = new HorizontalAppointmentViewInfo(new AppointmentInstance(DateTime.Today, DateTime.Today.AddDays(2d)), ViewInfo.TimeZoneHelper);
            int paddingTop = Math.Max(Painter.GetTopContentPadding(switchViewInfo), Painter.GetTopContentPadding(appViewInfo));
            int paddingBottom = Math.Max(Painter.GetBottomContentPadding(switchViewInfo), Painter.GetBottomContentPadding(appViewInfo));
            int borderBottomThick = Math.Max(Painter.GetBottomBorderWidth(switchViewInfo), Painter.GetBottomBorderWidth(appViewInfo));
            int borderTopThick = Math.Max(Painter.GetTopBorderWidth(switchViewInfo), Painter.GetTopBorderWidth(appViewInfo));
            int borderThickSum = borderBottomThick + borderTopThick;
            int padding = borderThickSum + paddingTop + paddingBottom;
            // A status shown vertically adds no height.
            int minAppHeight = ViewInfo.ShowAppointmentStatusVertically ? 0 : CalculateAppointmentStatusSize();
            minAppHeight += padding;
            return minAppHeight;
        }
        /// <summary>
        /// Never adds nothing; Left or Right alignment uses VerticalStatusLineWidth; every other
        /// alignment uses HorizontalStatusLineHeight.
        /// </summary>
        int CalculateAppointmentStatusSize() {
            if (ViewInfo.AppointmentDisplayOptions.StatusDisplayType == AppointmentStatusDisplayType.Never)
                return 0;
            else if (ViewInfo.AppointmentDisplayOptions.StatusAlignment == ViewInfoItemAlignment.Left || ViewInfo.AppointmentDisplayOptions.StatusAlignment == ViewInfoItemAlignment.Right)
                return Painter.VerticalStatusLineWidth;
            return Painter.HorizontalStatusLineHeight;
        }
        internal GraphicsCache GetActualGraphicsCache() {
            // In single-thread mode the constructor's cache is reused; otherwise each call takes a
            // cache from the pool.
            return IsSingleThread(ViewInfo) ? cache : GraphicsCachePool.GetCache();
        }
        bool IsSingleThread(ISupportAppointments viewInfo) {
            // A view info that does not implement IViewAsyncAccessor is treated as
            // single-threaded.
            IViewAsyncAccessor accessor = viewInfo as IViewAsyncAccessor;
            if (accessor == null)
                return true;
            if (accessor.View.UseAsyncMode == SchedulerAsyncMode.SingleThread)
                return true;
            return false;
        }
        /// <summary>
        /// Subclasses build the final view infos for one container; CalculateLayoutCore copies them
        /// in unless the pass was cancelled.
        /// </summary>
        protected abstract AppointmentViewInfoCollection CalculateFinalLayoutForCellInfo(AppointmentDescriptorCollection intermediateViewInfos, SchedulerViewCellContainer cellContainer);
        protected abstract AppointmentContentLayoutCalculator CreateAppointmentContentLayoutCalculator();
        protected abstract AppointmentViewInfo CreateAppointmentViewInfo(Appointment appointment, TimeZoneHelper timeZoneHelper);
        protected abstract Rectangle CalculateViewInfoBounds(IAppointmentDescriptor appointment, SchedulerViewCellContainer cellContainer);
        protected abstract void CalculateViewInfoBorders(IAppointmentDescriptor intermediateViewInfo, AppointmentViewInfo appViewInfo);
    }
    #endregion
}
