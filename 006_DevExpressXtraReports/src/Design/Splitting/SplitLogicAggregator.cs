/*
 * Starts mouse-driven resizing of report bands and page margins in the designer.
 * SplitLogicAggregator picks a splitter class for the kind of drag, and each splitter starts a
 * move session on the shared SplitService and listens to its events. Each move event goes to a
 * LogicBase object's Process, a finished move goes to Change and a canceled one goes to Cancel,
 * after which the splitter detaches its handlers. Several splitters build their logic lazily on
 * the first move event, because which band or margin gets resized can depend on the drag
 * direction. Each public entry point does nothing when the host reported at construction that it
 * could not be modified.
 */
using System;
using System.Drawing;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Ruler;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Splitting {
    using System.Linq;
    using DevExpress.Data.Utils;
    using DevExpress.XtraReports.Services;

    public class SplitLogicAggregator {
        ReportFrame reportFrame;
        IDesignerHost host;
        /// <summary>
        /// Read once in the constructor, so a later change in the host's modifiability is not seen
        /// by this instance.
        /// </summary>
        readonly bool canModify;

        public SplitLogicAggregator(ReportFrame reportFrame, IDesignerHost host) {
            this.reportFrame = reportFrame;
            this.host = host;
            this.canModify = host.CanModify();
        }

        /// <summary>
        /// A selected vertical band gets its width resized with its own view info. Anything else
        /// drags a page margin: LeftMarginChanged picks the left margin, and any other ruler state
        /// picks the right one, with the logic given up front and no view info.
        /// </summary>
        public void StartHRulerDragging(Point screenPoint) {
            if(!this.canModify)
                return;
            ISelectionService service = host.GetService<ISelectionService>();
            Band selectedBand = GetSelectedBand(service);
            if(selectedBand is VerticalBand) {
                IBandViewInfoService viewInfoService = host.GetService<IBandViewInfoService>();
                BandViewInfo viewInfo = viewInfoService.GetViewInfoByBand(selectedBand);
                SplitterBase splitter = viewInfo.RightToLeftLayout ? new VertBandSplitterRtl(reportFrame, host) : (SplitterBase)new VertBandSplitter(reportFrame, host);
                splitter.StartBandChanging(viewInfo, screenPoint);
            } else {
                LogicBase logic = reportFrame.HRuler.State == RulerState.LeftMarginChanged ? (LogicBase)new LeftMarginLogic(reportFrame, host.GetService<ZoomService>()) : new RightMarginLogic(reportFrame, host.GetService<ZoomService>());
                HorzSplitter splitter = new HorzSplitter(reportFrame, host, logic);
                splitter.StartBandChanging(null, screenPoint);
            }
        }

        /// <summary>
        /// Returns the primary selection if it is a band, otherwise the band that holds the
        /// selected control. It returns null when the selection is not an XRControl, which sends
        /// the caller to the margin branch.
        /// </summary>
        static Band GetSelectedBand(ISelectionService service) {
            XRControl primarySelection = service.PrimarySelection as XRControl;
            if(primarySelection == null) return null;
            return (primarySelection as Band) ?? primarySelection.Band;
        }

        public void StartBandHeightChanging(BandViewInfo viewInfo, Point screenPoint) {
            if(!this.canModify)
                return;
            BandSpliter splitter = new BandSpliter(reportFrame, host);
            splitter.StartBandChanging(viewInfo, screenPoint);
        }

        public void StartBandWidthChanging(BandViewInfo viewInfo, Point screenPoint) {
            if(!this.canModify)
                return;
            HorzSplitter splitter = null;
            if(viewInfo is VerticalBandViewInfo) {
                // The state must be set before StartBandChanging runs. VertBandSplitter only
                // starts when the state is None or RightMarginChanged, and the Rtl variant only
                // when it is None or LeftMarginChanged, so this assignment makes the matching
                // check pass.
                reportFrame.HRuler.State = (viewInfo.RightToLeftLayout ? RulerState.LeftMarginChanged : RulerState.RightMarginChanged);
                splitter = viewInfo.RightToLeftLayout ? new VertBandSplitterRtl(reportFrame, host) : (HorzSplitter)new VertBandSplitter(reportFrame, host);
                reportFrame.UpdateHRuler(viewInfo);
            } else if(viewInfo is MarginBandViewInfo) {
                MarginBandViewInfo marginInfo = (MarginBandViewInfo)viewInfo;
                // Converted to frame panel client coordinates so it can be tested against the view
                // info's hit-test bounds.
                var frameRelativeScreenPoint = Point.Round(reportFrame.FramePanel.ScreenToClient(screenPoint));
                if(marginInfo.IsRightSide) {
                    splitter = new RightMarginSplitter(reportFrame, host);
                } else if(!marginInfo.IsRightSide) {
                    // On a left-side margin, only a press inside the right-side hit-test area
                    // starts a left-margin drag. Otherwise the splitter stays null and nothing
                    // starts, though the ruler margins are still refreshed.
                    var hasRightMarginRuler = marginInfo.RightSideHitTestBounds.Contains(frameRelativeScreenPoint);
                    if(hasRightMarginRuler) {
                        var logic = new LeftMarginLogic(reportFrame, host.GetService<ZoomService>());
                        logic.Init();
                        splitter = new HorzSplitter(reportFrame, host, logic);
                    }
                }
                UpdateHRulerMargins();
            }
            // Any other view info type leaves the splitter null, so the press has no effect.
            if(splitter != null) {
                splitter.StartBandChanging(viewInfo, screenPoint);
            }
        }

        void UpdateHRulerMargins() {
            // The ruler is left unchanged when the root component's designer is not an
            // IReportDesigner.
            IReportDesigner designer = host.GetDesigner(host.RootComponent) as IReportDesigner;
            if(designer != null)
                reportFrame.UpdateHRuler(designer.LeftMargin, designer.RightMargin);
        }
    }

    /// <summary>
    /// Shared base for the splitters: it holds the frame, the host services and the optional Logic,
    /// and it routes SplitService events to that logic for one drag session.
    /// </summary>
    abstract class SplitterBase {
        protected ReportFrame ReportFrame { get; private set; }
        protected IDesignerHost Host { get; private set; }
        protected SplitService SplitService { get; private set; }
        protected ZoomService ZoomService { get; private set; }
        protected BandViewInfo ViewInfo { get; set; }

        protected XtraReport Report {
            get { return this.ReportFrame.Report; }
        }

        protected FramePanel FramePanel {
            get { return this.ReportFrame.FramePanel; }
        }

        protected BandViewInfo[] ViewInfos {
            get { return this.ReportFrame.BandViewInfos; }
        }

        protected HRuler HRuler {
            get { return this.ReportFrame.HRuler; }
        }

        protected VRuler VRuler {
            get { return this.ReportFrame.VRuler; }
        }

        protected LogicBase Logic { get; set; }

        protected SplitterBase(ReportFrame reportFrame, IDesignerHost host) {
            this.ReportFrame = reportFrame;
            this.Host = host;
            // Both services are resolved once per splitter, so each splitter object serves a
            // single drag session.
            this.SplitService = host.GetService<SplitService>();
            this.ZoomService = host.GetService<ZoomService>();
        }

        protected bool CanChangeComponent(System.ComponentModel.IComponent c) {
            return LockService.GetInstance(Host).CanChangeComponent(c);
        }

        public abstract void StartBandChanging(BandViewInfo viewInfo, Point screenPoint);

        /// <summary>
        /// Logic may still be null when the lazily building subclasses have not yet seen a move,
        /// and such events are then ignored.
        /// </summary>
        protected virtual void OnSplitterMove(object sender, SplitEventArgs e) {
            if(this.Logic != null)
                this.Logic.Process(e);
        }

        protected virtual void OnSplitterMoved(object sender, SplitEventArgs e) {
            if(this.Logic != null)
                this.Logic.Change(e);
            // Detaching after the move ends the session. The SplitService is shared, so a splitter
            // left attached would also react to later drags started by other splitters.
            this.UnsubscribeEvents();
        }

        protected virtual void OnSplitterCanceled(object sender, EventArgs e) {
            if(this.Logic != null)
                this.Logic.Cancel();
            this.UnsubscribeEvents();
        }

        protected void SubscribeEvents() {
            this.SplitService.SplitterMove += new SplitEventHandler(this.OnSplitterMove);
            this.SplitService.SplitterMoved += new SplitEventHandler(this.OnSplitterMoved);
            this.SplitService.MoveCanceled += new EventHandler(this.OnSplitterCanceled);
        }

        /// <summary>
        /// Removing a freshly created delegate works because delegates compare equal by target and
        /// method.
        /// </summary>
        protected void UnsubscribeEvents() {
            this.SplitService.SplitterMove -= new SplitEventHandler(this.OnSplitterMove);
            this.SplitService.SplitterMoved -= new SplitEventHandler(this.OnSplitterMoved);
            this.SplitService.MoveCanceled -= new EventHandler(this.OnSplitterCanceled);
        }
    }

    class HorzSplitter : SplitterBase {

        public HorzSplitter(ReportFrame reportFrame, IDesignerHost host, LogicBase logic)
            : base(reportFrame, host) {
            Logic = logic;
        }

        /// <summary>
        /// The view info is stored for subclasses that pick their logic later. The band area is
        /// passed to the split service in screen coordinates, and handlers are attached only after
        /// the move has started.
        /// </summary>
        public override void StartBandChanging(BandViewInfo viewInfo, Point screenPoint) {
            ViewInfo = viewInfo;

            Rectangle bandBounds = FramePanel.RectangleToScreen(FramePanel.BandBounds);
            SplitService.StartVMoving(FramePanel, bandBounds);
            SubscribeEvents();
        }
    }

    class RightMarginSplitter : HorzSplitter {
        Point startPoint;

        public RightMarginSplitter(ReportFrame reportFrame, IDesignerHost host)
            : base(reportFrame, host, null) {
        }

        /// <summary>
        /// The press point is kept so the first move can tell which direction the drag is going.
        /// </summary>
        public override void StartBandChanging(BandViewInfo viewInfo, Point screenPoint) {
            startPoint = screenPoint;
            base.StartBandChanging(viewInfo, screenPoint);
        }

        /// <summary>
        /// The logic is chosen on the first move, because the choice depends on the drag direction.
        /// Init runs once before the first Process call.
        /// </summary>
        protected override void OnSplitterMove(object sender, SplitEventArgs e) {
            if(Logic == null) {
                Logic = CreateLogic(e);
                Logic.Init();
            }
            base.OnSplitterMove(sender, e);
        }

        LogicBase CreateLogic(SplitEventArgs e) {
            // For a collapsed band of width 1 or less, pressing at X 500 and first moving to 505
            // gives 505 - 500 = 5 > 0, so the page width is dragged. Any other direction drags the
            // right margin.
            if(ViewInfo.BandWidth <= 1 && e.X - startPoint.X > 0) {
                return new PageWidthLogic(ReportFrame, ZoomService);
            }
            if(ViewInfo.BandWidth <= 1) {
                return new RightMarginLogic(ReportFrame, ZoomService);
            }
            // For a band with real width, the press location decides: inside the right-side
            // hit-test bounds it drags the page width, otherwise the right margin.
            Point frameRelativeScreenPoint = Point.Round(this.FramePanel.ScreenToClient(startPoint));
            var hasRightMarginRuler = ViewInfo.RightSideHitTestBounds.Contains(frameRelativeScreenPoint);
            if(hasRightMarginRuler) {
                return new PageWidthLogic(ReportFrame, ZoomService);
            }
            return new RightMarginLogic(ReportFrame, ZoomService);
        }
    }

    class VertBandSplitter : HorzSplitter {
        protected int StartScreenX { get; private set; }

        public VertBandSplitter(ReportFrame reportFrame, IDesignerHost host)
            : base(reportFrame, host, null) {
        }

        /// <summary>
        /// In any other ruler state the drag is ignored and no handlers are attached.
        /// </summary>
        public override void StartBandChanging(BandViewInfo viewInfo, Point screenPoint) {
            if(this.HRuler.State == RulerState.None || HRuler.State == RulerState.RightMarginChanged)
                StartBandChangingCore(viewInfo, screenPoint);
        }

        /// <summary>
        /// Records the press X for the direction test in GetActualViewInfo, then starts the
        /// HorzSplitter session.
        /// </summary>
        protected void StartBandChangingCore(BandViewInfo viewInfo, Point screenPoint) {
            ViewInfo = viewInfo;
            StartScreenX = screenPoint.X;
            base.StartBandChanging(viewInfo, screenPoint);
        }

        protected override void OnSplitterMove(object sender, SplitEventArgs e) {
            if(Logic == null) {
                // The target band is chosen once, on the first move, and kept for the rest of the
                // drag.
                Logic = new VertBandLogic(ReportFrame, ZoomService, GetActualViewInfo(e.X));
            }
            base.OnSplitterMove(sender, e);
        }

        /// <summary>
        /// A band of empty width cannot be narrowed further. So if the drag goes left (press X 300,
        /// first move X 290 gives -10), the nearest earlier non-empty sibling is resized instead.
        /// Failing that, the second left-side margin view info is used, but only if its band is not
        /// locked.
        /// </summary>
        protected virtual BandViewInfo GetActualViewInfo(int screenX) {
            if(WidthIsEmpty(ViewInfo) && screenX - StartScreenX < 0) {
                BandViewInfo prevVerticalInfo = GetPrevVerticalInfo();
                if(prevVerticalInfo == null) {
                    var marginViewInfos = ViewInfos.OfType<MarginBandViewInfo>().Where(x => !x.IsRightSide);
                    prevVerticalInfo = marginViewInfos.ElementAtOrDefault(1);
                }
                if(prevVerticalInfo != null && CanChangeComponent(prevVerticalInfo.Band))
                    return prevVerticalInfo;
            }
            return ViewInfo;
        }

        /// <summary>
        /// Widths of 1 or less count as empty.
        /// </summary>
        protected static bool WidthIsEmpty(BandViewInfo viewInfo) {
            return viewInfo.BandBounds.Width <= 1;
        }

        protected BandViewInfo GetPrevVerticalInfo() {
            // Only vertical bands with the same parent as the current band are considered, kept in
            // the frame's view info order.
            var viewInfos = ViewInfos.OfType<VerticalBandViewInfo>().Where(x => ((XRControl)x.Band).Parent == ((XRControl)ViewInfo.Band).Parent).ToArray();
            // If the current view info is not in the list, idx is -1, the loop does not run and
            // null is returned.
            int idx = Array.IndexOf(viewInfos, ViewInfo);
            for(int i = idx - 1; i >= 0; i--) {
                if(!WidthIsEmpty(viewInfos[i]))
                    return viewInfos[i];
            }
            return null;
        }
    }

    class VertBandSplitterRtl : VertBandSplitter {

        public VertBandSplitterRtl(ReportFrame reportFrame, IDesignerHost host)
            : base(reportFrame, host) {
        }

        /// <summary>
        /// Mirrors the left-to-right check: it starts when the state is None or LeftMarginChanged.
        /// </summary>
        public override void StartBandChanging(BandViewInfo viewInfo, Point screenPoint) {
            if(this.HRuler.State == RulerState.None || HRuler.State == RulerState.LeftMarginChanged)
                StartBandChangingCore(viewInfo, screenPoint);
        }

        protected override BandViewInfo GetActualViewInfo(int screenX) {
            // The mirror image of the base rule: a rightward drag away from an empty band
            // (positive difference) redirects to the previous sibling, or else to the second
            // right-side margin view info.
            if(WidthIsEmpty(ViewInfo) && screenX - StartScreenX > 0) {
                BandViewInfo prevVerticalInfo = GetPrevVerticalInfo();
                if(prevVerticalInfo == null) {
                    var marginViewInfos = ViewInfos.OfType<MarginBandViewInfo>().Where(x => x.IsRightSide);
                    prevVerticalInfo = marginViewInfos.ElementAtOrDefault(1);
                }
                if(prevVerticalInfo != null && CanChangeComponent(prevVerticalInfo.Band))
                    return prevVerticalInfo;
            }
            return ViewInfo;
        }
    }

    class BandSpliter : SplitterBase {
        int startScreenY;

        public BandSpliter(ReportFrame reportFrame, IDesignerHost host)
            : base(reportFrame, host) {

        }
        /// <summary>
        /// Collapsed or locked bands ignore the press, so no move starts and no handlers are
        /// attached.
        /// </summary>
        public override void StartBandChanging(BandViewInfo viewInfo, Point screenPoint) {
            if(!CanChangeViewInfo(viewInfo))
                return;
            startScreenY = screenPoint.Y;
            ViewInfo = viewInfo;
            StartHMoving(screenPoint);
            SubscribeEvents();
        }

        bool CanChangeViewInfo(BandViewInfo viewInfo) {
            return viewInfo.Expanded && CanChangeComponent(viewInfo.Band);
        }

        void StartHMoving(Point screenPoint) {
            int idx = Array.IndexOf(ViewInfos, ViewInfo);
            // For example, a ruler marking top of 100 plus a band height of 50 gives 150. With the
            // cursor at ruler client Y 140, minScroll becomes 10. A total of 0 or less is passed
            // on unchanged.
            float minScroll = VRuler.GetMarkingBounds(idx).Top + (float)ViewInfo.BandBoundsF.Height;
            if(minScroll > 0)
                minScroll -= VRuler.PointToClient(screenPoint).Y;
            RectangleF bandBounds = FramePanel.RectangleToScreen(FramePanel.BandBounds);
            SplitService.StartHMoving(FramePanel, bandBounds, minScroll);
        }

        protected override void OnSplitterMove(object sender, SplitEventArgs e) {
            if(Logic == null) {
                BandViewInfo actualViewInfo = GetActualViewInfo(e.Y);
                // When the drag was redirected to another band, the ruler section of the band
                // originally grabbed is set back to that band's own height before the logic is
                // built for the other one.
                if(this.ViewInfo != actualViewInfo) {
                    int idx = Array.IndexOf(ViewInfos, this.ViewInfo);
                    VRuler.SetSectionHeight(VRuler.Sections.GetBySectionIndex(idx), this.ViewInfo.BandBounds.Height);
                }
                Logic = new BandLogic(this.ReportFrame, this.ZoomService, actualViewInfo);
            }
            base.OnSplitterMove(sender, e);
        }

        BandViewInfo GetActualViewInfo(int screenY) {
            // A bottom margin of height 1 or less that is dragged upward (the move Y is less than
            // the press Y) cannot shrink. The view info just before it is resized instead, if that
            // one is expanded and unlocked.
            if(this.ViewInfo.Band is BottomMarginBand && this.ViewInfo.BandBounds.Height <= 1 && screenY - startScreenY < 0) {
                int idx = Array.IndexOf(ViewInfos, ViewInfo);
                // When the margin is at index 0, idx - 1 is -1 and ElementAtOrDefault returns
                // null, so the original view info is kept.
                BandViewInfo verticalBandViewInfo = ViewInfos.ElementAtOrDefault(idx - 1);
                if(verticalBandViewInfo != null && CanChangeViewInfo(verticalBandViewInfo))
                    return verticalBandViewInfo;
            }
            return ViewInfo;
        }
    }
}
