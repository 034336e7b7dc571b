/*
 * Keeps one horizontal scrollbar for each report in the band tree that holds vertical bands,
 * mapping scrollbar to report in scrollBandContainer. UpdateScrollValues adds and removes
 * scrollbars to match the current reports and sets their ranges. UpdateScrollBounds places each
 * scrollbar under its bands and decides whether it is shown. Scrolling shifts those bands' view
 * infos sideways and repaints them. Scroll handlers are detached while a scrollbar is reconfigured
 * and attached again afterwards, and Dispose disposes every scrollbar and empties the map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Internal;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design.VerticalBandScrolling
{
    class VerticalBandScrollService : IVerticalBandScrollService, IDisposable
    {        
        /// <summary>
        /// The height in pixels of each scrollbar; SetBoundsHeight pins it to the bottom edge of
        /// the band area.
        /// </summary>
        const int HScrollHeight = 19;

        IReportDesigner designer;
        IServiceProvider servProvider;
        ZoomService zoomService;

        float Dpi { get { return designer.RootReport.Dpi; } }
        bool IsRightToLeft { get { return designer.RootReport.RightToLeftLayoutActual; } }

        /// <summary>
        /// Lookups by report scan this map linearly; GetScroll gets a null key back when the report
        /// has no scrollbar.
        /// </summary>
        Dictionary<FluentScrollbar, XtraReportBase> scrollBandContainer = new Dictionary<FluentScrollbar, XtraReportBase>();

        public VerticalBandScrollService(IServiceProvider servProvider, IReportDesigner designer) {
            this.servProvider = servProvider;
            this.designer = designer;
            this.zoomService = ZoomService.GetInstance(servProvider);
        }

        public void UpdateScrollBounds() {
            var viewInfoService = GetService(typeof(IBandViewInfoService)) as IBandViewInfoService;
            var viewInfos = viewInfoService.ViewInfos.OfType<VerticalBandViewInfo>();

            foreach(var pair in scrollBandContainer) {
                var scroll = pair.Key;
                var bands = new List<VerticalBand>(pair.Value.VerticalBands);
                UnsubscribeEvents(scroll);
                // Only view infos whose Band belongs to this report are passed on, so each
                // scrollbar is placed against its own report's bands.
                SetScrollBounds(scroll, viewInfos.Where(x => bands.Contains(x.Band)));
                SubscribeEvents(scroll);
            }
        }

        protected object GetService(Type serviceType)
        {
            return servProvider.GetService(serviceType);
        }

        IEnumerable<XtraReportBase> AllReports() {
            return ((Band)designer.RootReport).EnumBandsRecursive().OfType<XtraReportBase>();
        }

        public virtual void Deactivate() {
            foreach(var s in scrollBandContainer.Keys) {
                s.Deactivate();
            }
        }
        public void UpdateScrollValues() {
            var reports = new List<XtraReportBase>(AllReports().Where(x => x.VerticalBands.Count() > 0));
            // The removals are collected with ToArray first because RemoveScroll edits the
            // dictionary, which may not change while it is being enumerated.
            var scrollToRemove = scrollBandContainer.Where(x => !reports.Contains(x.Value)).Select(x => x.Key).ToArray();
            foreach(var scroll in scrollToRemove) {
                RemoveScroll(scroll);
            }
            foreach(var r in reports) {
                var scroll = GetScroll(r);
                if(scroll != null) {
                    UnsubscribeEvents(scroll);
                    SetScrollValue(scroll, r.VerticalBands);
                }
                else {
                    // A new scrollbar is registered only if it could be created; when there is no
                    // band view info service, the report is skipped.
                    scroll = CreateScroll(servProvider.GetLookAndFeel());
                    if(scroll == null) continue;
                    scrollBandContainer.Add(scroll, r);
                    SetScrollValue(scroll, r.VerticalBands);
                }
                SubscribeEvents(scroll);
            }
        }
        public float GetScrollOffsetOf(VerticalBand band) {
            // A null band, a band outside any report, or a report without a scrollbar all give an
            // offset of 0.
            var scroll = band != null && band.Report != null ? GetScroll(band.Report) : null;
            if(scroll == null) return 0;
            return scroll.GetValue(IsRightToLeft);
        }

        FluentScrollbar GetScroll(XtraReportBase rep) {
            var pair = scrollBandContainer.FirstOrDefault(x => x.Value == rep);
            return pair.Key;
        }

        void SetScrollInitialValue(FluentScrollbar scroll) {
            // Left-to-right starts at 0. Right-to-left starts at the last reachable value, Maximum
            // - LargeChange + 1, so with Maximum 1000 and LargeChange 601 the value is 400.
            scroll.Value = IsRightToLeft ? Math.Max(0, scroll.Maximum - scroll.LargeChange + 1) : 0;
        }

        List<VerticalBandViewInfo> GetViewInfos(FluentScrollbar scroll) {
            XtraReportBase rep;
            if(!scrollBandContainer.TryGetValue(scroll, out rep))
                return null;
            return GetViewInfos(new List<VerticalBand>(rep.VerticalBands));
        }
        List<VerticalBandViewInfo> GetViewInfos(List<VerticalBand> bands) {
            var viewInfoService = GetService(typeof(IBandViewInfoService)) as IBandViewInfoService;
            var viewInfos = viewInfoService.ViewInfos.OfType<VerticalBandViewInfo>();
            // View infos without a band are dropped, and the result keeps the service's order;
            // OnScrolling uses its first and last entries.
            var result = viewInfos.Where(x => x.Band != null && bands.Contains(x.Band)).ToList();
            return result;
        }

        void SubscribeEvents(FluentScrollbar scrollBar) {
            if(scrollBar == null) return;
            scrollBar.Scroll += OnScrolling;
            scrollBar.TopLevelDemand += OnScrollTopLevelDemand;
        }

        IWin32Window OnScrollTopLevelDemand() {
            var uiService = GetService(typeof(IUIService)) as IUIService;
            if(uiService == null) return null;
            return uiService.GetDialogOwnerWindow();
        }

        void UnsubscribeEvents(FluentScrollbar scrollBar) {
            if(scrollBar == null) return;
            scrollBar.Scroll -= OnScrolling;
            scrollBar.TopLevelDemand -= OnScrollTopLevelDemand;
        }

        void OnScrolling(object sender, ScrollEventArgs e) {
            // A rise in the scroll value moves the bands left: going from 100 to 160 gives an
            // offset of -60. An offset of zero means there is nothing to move or repaint.
            var offsetX = e.OldValue - e.NewValue;
            if(offsetX == 0) return;
            var scrolledViewInfos = GetViewInfos((FluentScrollbar)sender);
            var areaBeforeScroll = RectangleF.Union(scrolledViewInfos.First().BoundsF, scrolledViewInfos.Last().BoundsF);
            scrolledViewInfos.ForEach(x => x.ApplyLocationOffset(offsetX, 0));
            // The repaint covers the span from the first band to the last, both before and after
            // the shift, grown by 10 pixels on each side.
            var areaAfterScroll = RectangleF.Union(scrolledViewInfos.First().BoundsF, scrolledViewInfos.Last().BoundsF);

            ((ReportDesigner)designer).ReportFrame.FramePanel.Invalidate(RectangleF.Inflate(RectangleF.Union(areaBeforeScroll, areaAfterScroll), 10, 10));
            ((ReportDesigner)designer).ReportFrame.UpdateRulers();
        }

        static Rectangle SetBoundsHeight(Rectangle bounds, int height) {
            Rectangle result = bounds;
            // The bottom edge is kept: bounds at Y 200 with height 150 become Y 331 with height
            // 19, still ending at 350.
            result.Y += result.Height - height;
            result.Height = height;
            return result;
        }

        FluentScrollbar CreateScroll(UserLookAndFeel lookAndFeel) {
            var viewInfoService = GetService(typeof(IBandViewInfoService)) as IBandViewInfoService;
            if(viewInfoService == null) return null;

            // The scrollbar is parented to the band view control but is not added to
            // scrollBandContainer here; the caller adds it.
            var result = new HFluentScrollbar {
                Parent = viewInfoService.View,
                LookAndFeel = lookAndFeel
            };
            return result;
        }
        void ClearBandContainer() {
            foreach(var scroll in AllScrolls()) {
                scroll.Dispose();
            }
            scrollBandContainer.Clear();
        }

        void RemoveScroll(FluentScrollbar scroll) {
            if(scroll == null) return;
            // The finally disposes the scrollbar even if detaching or removing it throws.
            try {
                UnsubscribeEvents(scroll);
                scrollBandContainer.Remove(scroll);
            }
            finally {
                scroll.Dispose();
            }
        }

        void SetScrollValue(FluentScrollbar scroll, IEnumerable<VerticalBand> bands) {
            if(scroll == null) return;
            int visibleWidth = designer.PageWidth - designer.RightMargin - designer.LeftMargin;
            float totalWidth = bands.Sum(x => x.WidthF);
            // Band widths are summed in report units, converted to scaled pixels at the root
            // report's DPI and truncated to set Maximum.
            totalWidth = zoomService.ToScaledPixels(totalWidth, Dpi);
            scroll.Maximum = (int)totalWidth;
            // LargeChange is the printable width plus one, so the last reachable value is Maximum
            // minus that width: bands 1000 wide with 600 visible give a range of 0 to 400.
            scroll.LargeChange = visibleWidth + 1;
            // A hidden scrollbar is reset to its starting position; a visible one keeps its value,
            // clamped into the new range.
            if(!scroll.Visible) {
                SetScrollInitialValue(scroll);
                return;
            }
            scroll.Value = Math.Min(scroll.Value, Math.Max(0, scroll.Maximum - scroll.LargeChange + 1));
        }
        void SetScrollBounds(FluentScrollbar scroll, IEnumerable<BandViewInfo> viewInfos) {
            var unionBounds = RectangleF.Empty;
            var visibleBounds = RectangleF.Empty;
            // With no scrollbar or no view infos, the method returns and leaves visibility
            // unchanged.
            if(scroll == null || viewInfos == null || viewInfos.Count() == 0) return;
            foreach(var vi in viewInfos) {
                unionBounds = unionBounds != RectangleF.Empty ? RectangleF.Union(unionBounds, vi.BandBoundsF) : vi.BandBoundsF;
            }
            if(unionBounds == RectangleF.Empty) {
                scroll.Visible = false;
                return;
            }
            var pageIndent = ReportPaintStyles.GetFullPageIndent(((ReportDesigner)designer).ReportFrame.LookAndFeel);
            // The scrollbar's left edge is the page indent plus the left margin and its width is
            // the printable page width, whatever the bands' own X.
            unionBounds.X = pageIndent.Width + designer.LeftMargin;
            visibleBounds = unionBounds;
            visibleBounds.Width = designer.PageWidth - designer.RightMargin - designer.LeftMargin;

            var scrollBounds = SetBoundsHeight(Rectangle.Round(visibleBounds), HScrollHeight);

            // It is shown only when the bands are wider than the printable width and every band is
            // expanded, for example bands 900 wide in a 600-pixel page area.
            var canShow = scrollBounds.Width < unionBounds.Width && viewInfos.All(x => x.Expanded);
            if(canShow) {
                scroll.Bounds = scrollBounds;
                scroll.Visible = true;
                ((IScrollBar)scroll).Invalidate(scroll.ClientRectangle);
            }
            else {
                scroll.Visible = false;
            }
        }

        public virtual void OnMouseMove() {
            // Mouse moves, like Deactivate, are forwarded to every scrollbar.
            foreach(var scroll in AllScrolls()) {
                scroll.OnMouseMove();
            }
        }

        IEnumerable<FluentScrollbar> AllScrolls() {
            foreach(var pair in scrollBandContainer)
                yield return pair.Key;
        }

        public virtual void Dispose() {
            ClearBandContainer();
        }
    }

}
