/*
 * Snaps controls to grid lines and snap lines while they are resized, dragged or moved by
 * direction keys in the report designer. Each public static entry point creates a short-lived
 * helper. The helper reads the root report's snapping mode, grid size and right-to-left setting,
 * plus the designer's scaled grid size. It then converts coordinates between screen, band and
 * scaled spaces through the band-view and zoom services, and combines grid and snap-line results.
 * When snapping is off for the control, or Alt is held, the input comes back unchanged.
 */
namespace DevExpress.XtraReports.Design.Snapping {
    using System;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using DevExpress.XtraPrinting.Native;
    using DevExpress.XtraReports.Design.Adapters;
    using DevExpress.XtraReports.Native;
    using DevExpress.XtraReports.Parameters;
    using DevExpress.XtraReports.UI;

    public class SnappingHelper {
        #region static
        /// <summary>
        /// Holding Alt turns snapping off for the current operation.
        /// </summary>
        public static bool IsSnappingAllowed {
            get { return (Control.ModifierKeys & Keys.Alt) != Keys.Alt; }
        }
        public static bool IsSnappingOn(XtraReport rootReport) {
            return (rootReport.SnappingMode & SnappingMode.SnapLines) != 0 || (rootReport.SnappingMode & SnappingMode.SnapToGrid) != 0;
        }
        #endregion#


        IDesignerHost designerHost;
        SelectionRules selectionRules;
        XRControl snappedControl;
        IBandViewInfoService bandViewInfoService;
        ZoomService zoomService;
        bool snapToGrid;
        bool snapToSnaplines;
        float snapGridSize;
        SizeF scaledGridSize;
        bool rightToLeftLayout;

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so grid snapping alone is enough, while snap lines
        /// also need a control that supports them.
        /// </summary>
        private bool SnappingOn {
            get { return snapToGrid || snapToSnaplines && snappedControl.SupportSnapLines; }
        }

        #region .ctors
        /// <summary>
        /// Expects the host's root component to be an XtraReport and its designer a ReportDesigner;
        /// the casts fail otherwise.
        /// </summary>
        SnappingHelper(XRControl snappedControl, IDesignerHost designerHost) {
            this.designerHost = designerHost;
            this.snappedControl = snappedControl;
            bandViewInfoService = (IBandViewInfoService)designerHost.GetService(typeof(IBandViewInfoService));
            zoomService = (ZoomService)designerHost.GetService(typeof(ZoomService));
            XtraReport rootReport = (XtraReport)designerHost.RootComponent;
            snapToGrid = (rootReport.SnappingMode & DevExpress.XtraReports.UI.SnappingMode.SnapToGrid) != 0;
            snapToSnaplines = (rootReport.SnappingMode & DevExpress.XtraReports.UI.SnappingMode.SnapLines) != 0;
            snapGridSize = rootReport.SnapGridSize;
            rightToLeftLayout = rootReport.RightToLeftLayoutActual;
            ReportDesigner rd = (ReportDesigner)designerHost.GetDesigner(designerHost.RootComponent);
            scaledGridSize = rd.ScaledGridSize;
        }

        SnappingHelper (XRControl snappedControl, IDesignerHost designerHost, SelectionRules selectionRules)
            : this(snappedControl, designerHost) {
            // Stores the rules in the form returned by SelectionRulesToControl; GetNextSnapPoint
            // compares that form with Moveable.
            this.selectionRules = bandViewInfoService.SelectionRulesToControl(selectionRules);
        }

        #endregion#

        #region interface to PrintHostInterfaceService
        /// <summary>
        /// Returns the rectangle unchanged when there is no designer host or no exclusion array.
        /// </summary>
        public static RectangleF SnapResizingRect(RectangleF resizedScreenRect, XRControl snappedControl, XRControl[] excludedFromSnapping, SelectionRules selectionRules, IDesignerHost designerHost) {
            if(designerHost == null || excludedFromSnapping == null)
                return resizedScreenRect;
            SnappingHelper helper = new SnappingHelper(snappedControl, designerHost, selectionRules);
            return (helper.SnappingOn) ? helper.GetSnapRect(resizedScreenRect, excludedFromSnapping) : resizedScreenRect;
        }

        public static PointF SnapRectLocation(PointF rectLocationFromBand, Band band, XRControl snappedControl, XRControl[] excludedFromSnapping, IDesignerHost designerHost) {
            if(designerHost == null || excludedFromSnapping == null) return rectLocationFromBand;
            SnappingHelper helper = new SnappingHelper(snappedControl, designerHost, SelectionRules.Moveable);
            return (helper.SnappingOn) ? helper.GetSnappedLocation(rectLocationFromBand, band, excludedFromSnapping) : rectLocationFromBand;
        }
        /// <summary>
        /// Unlike the other entry points, this one does not check its arguments for null before
        /// building the helper.
        /// </summary>
        public static PointF GetNextSnapPoint(PointF basePoint, XRControl snappedControl, XRControl[] excludedFromSnapping, SelectionRules selectionRules, SnapDirection snapDirection, IDesignerHost designerHost) {
            SnappingHelper helper = new SnappingHelper(snappedControl, designerHost, selectionRules);
            return (helper.SnappingOn) ? helper.GetNextSnapPoint(basePoint, snapDirection, excludedFromSnapping) : basePoint;
        }
        #endregion#

        #region helper methods
        /// <summary>
        /// Snaps the top-left corner against the top band and the bottom-right corner against the
        /// bottom band, then converts both back to screen coordinates. Only the edges the selection
        /// rules allow to resize take snapped values.
        /// </summary>
        RectangleF GetSnapRect(RectangleF screenRect, XRControl[] excludedFromSnapping) {
            IBoundsAdapter adapter = BoundsAdapterService.GetAdapter(snappedControl, designerHost);
            RectangleF controlRect = bandViewInfoService.ScreenToControl(screenRect, adapter.TopBand);
            PointF controlLocation = GetSnapPoint(controlRect.Location, controlRect, adapter.TopBand, excludedFromSnapping);
            PointF coordinateLocation = bandViewInfoService.ControlViewToScreen(controlLocation, adapter.TopBand);

            // A control that spans bands has its rectangle converted again relative to the bottom
            // band, so the bottom-right corner is snapped in that band's space.
            if(adapter.TopBand != adapter.BottomBand) {
                controlRect = bandViewInfoService.ScreenToControl(screenRect, adapter.BottomBand);
            }
            PointF contolSizes = GetSnapPoint(new PointF(controlRect.Right, controlRect.Bottom), controlRect, adapter.BottomBand, excludedFromSnapping);
            PointF coordinateSize = bandViewInfoService.ControlViewToScreen(contolSizes, adapter.BottomBand);

            SelectionRules bandSelectionRules = bandViewInfoService.SelectionRulesToControl(selectionRules);
            // In right-to-left layout the X coordinates are swapped, so the left edge takes the
            // snapped bottom-right X and the right edge takes the snapped location X.
            float left = (bandSelectionRules & SelectionRules.LeftSizeable) != 0
                             ? (rightToLeftLayout ? coordinateSize.X : coordinateLocation.X)
                             : screenRect.Left;
            float right = (bandSelectionRules & SelectionRules.RightSizeable) != 0
                              ? (rightToLeftLayout ? coordinateLocation.X : coordinateSize.X)
                              : screenRect.Right;
            // Top is clamped to the original bottom and bottom to the original top, so snapping
            // never gives a negative height.
            float top = (bandSelectionRules & SelectionRules.TopSizeable) != 0
                            ? (coordinateLocation.Y <= screenRect.Bottom ? coordinateLocation.Y : screenRect.Bottom)
                            : screenRect.Top;
            float bottom = (bandSelectionRules & SelectionRules.BottomSizeable) != 0
                               ? (coordinateSize.Y >= screenRect.Top ? coordinateSize.Y : screenRect.Top)
                               : screenRect.Bottom;
            return RectangleF.FromLTRB(left, top, right, bottom);
        }
        PointF GetSnapPoint(PointF basePoint, RectangleF contolRect, Band parentBand, XRControl[] excludedFromSnapping) {
            // The result is in scaled pixels even when snapping is skipped, so callers always
            // convert back with ControlViewToScreen.
            PointF scaledBasePoint = zoomService.ToScaledPixels(basePoint, parentBand.Dpi);
            if(!IsSnappingAllowed) return scaledBasePoint;

            PointF result = scaledBasePoint;
            if(snapToSnaplines && snappedControl.SupportSnapLines) {
                PointF snapOffsetForPoint = SnapLineHelper.GetSnapOffsetForPoint(snappedControl, contolRect, parentBand, excludedFromSnapping, selectionRules);
                snapOffsetForPoint = zoomService.ToScaledPixels(snapOffsetForPoint, parentBand.Dpi);

                if(snapToGrid) {
                    if(snapOffsetForPoint == PointF.Empty) {
                        result = Divider.DefaultInstance.GetDivisiblePointF(scaledBasePoint, scaledGridSize);
                    } else {
                        PointF pnt = Divider.DefaultInstance.GetDivisiblePointF(scaledBasePoint, scaledGridSize);
                        PointF gridOffset = new PointF(pnt.X - scaledBasePoint.X, pnt.Y - scaledBasePoint.Y);

                        // Each axis takes the grid offset when the snap-line offset is zero or the
                        // grid offset is strictly smaller; ties go to the snap line. For example,
                        // a grid offset of -3 beats a snap-line offset of 5, so X moves by -3.
                        result.X += ((snapOffsetForPoint.X == 0.0) || (Math.Abs(gridOffset.X) < Math.Abs(snapOffsetForPoint.X)))
                         ? gridOffset.X : snapOffsetForPoint.X;
                        result.Y += ((snapOffsetForPoint.Y == 0.0) || (Math.Abs(gridOffset.Y) < Math.Abs(snapOffsetForPoint.Y)))
                            ? gridOffset.Y : snapOffsetForPoint.Y;
                    }
                } else {
                    result.X += snapOffsetForPoint.X;
                    result.Y += snapOffsetForPoint.Y;
                }
            } else if(snapToGrid) {
                result = Divider.DefaultInstance.GetDivisiblePointF(scaledBasePoint, scaledGridSize);
            }

            return result;
        }
        PointF GetNextSnapPoint(PointF basePoint, SnapDirection snapDirection, XRControl[] excludedFromSnapping) {
            if(!IsSnappingAllowed) return basePoint;

            // Only rules exactly equal to Moveable mean moving; any sizing rule means the
            // bottom-right corner is being resized.
            bool locationChanging = (selectionRules == SelectionRules.Moveable);
            if(snapToSnaplines && snappedControl.SupportSnapLines) {
                PointF snapToLinePoint = GetNextSnapToLinesPoint(snapDirection, excludedFromSnapping, locationChanging);
                if(snapToGrid) {
                    PointF snapToGridPoint = GetNextSnapToGridPoint(basePoint, snapDirection, locationChanging);
                    // The snap-line point wins if it is closer to the base point on either axis;
                    // otherwise the grid point wins.
                    if(Math.Abs(snapToLinePoint.X - basePoint.X) < Math.Abs(snapToGridPoint.X - basePoint.X) ||
                        Math.Abs(snapToLinePoint.Y - basePoint.Y) < Math.Abs(snapToGridPoint.Y - basePoint.Y))
                        return snapToLinePoint;
                    return snapToGridPoint;
                }
                return snapToLinePoint;
            } else if(snapToGrid) {
                return GetNextSnapToGridPoint(basePoint, snapDirection, locationChanging);
            }
            return basePoint;
        }
        PointF GetNextSnapToLinesPoint(SnapDirection snapDirection, XRControl[] excludedFromSnapping, bool locationChanging) {
            if(locationChanging)
                return SnapLineHelper.GetSnappedLocation(snappedControl, excludedFromSnapping, snapDirection);

            SizeF snappedSize = SnapLineHelper.GetSnappedSize(snappedControl, excludedFromSnapping, snapDirection);
            // While resizing, the control's Left and Top plus the snapped size give its new
            // bottom-right corner.
            return new PointF(snappedControl.LeftF + snappedSize.Width, snappedControl.TopF + snappedSize.Height);
        }
        PointF GetNextSnapToGridPoint(PointF basePoint, SnapDirection snapDirection, bool locationChanging) {
            IBoundsAdapter adapter = BoundsAdapterService.GetAdapter(snappedControl, designerHost);
            // The grid is taken from the parent that owns the coordinate being changed: the
            // location parent when moving, the right-bottom parent when resizing.
            XRControl snapParent = locationChanging ? snappedControl.LocationParent : snappedControl.RightBottomParent;

            PointF gridSnappedPoint = snapParent.SnapPointToGrid(basePoint);
            PointF resultPoint = basePoint;
            switch(snapDirection) {
                case SnapDirection.Left:
                    // If the grid point is not strictly left of the base, the point steps one more
                    // grid cell. For example, with grid size 10 and a base of 100 that is already
                    // on the grid, Left gives 90. Only the axis of the chosen direction changes.
                    resultPoint.X = FloatsComparer.Default.FirstLessSecond(gridSnappedPoint.X, basePoint.X) ? gridSnappedPoint.X : gridSnappedPoint.X - snapGridSize;
                    break;
                case SnapDirection.Right:
                    resultPoint.X = FloatsComparer.Default.FirstGreaterSecond(gridSnappedPoint.X, basePoint.X) ? gridSnappedPoint.X : gridSnappedPoint.X + snapGridSize;
                    break;
                case SnapDirection.Up:
                    resultPoint.Y = FloatsComparer.Default.FirstLessSecond(gridSnappedPoint.Y, basePoint.Y) ? gridSnappedPoint.Y : gridSnappedPoint.Y - snapGridSize;
                    break;
                case SnapDirection.Down:
                    resultPoint.Y = FloatsComparer.Default.FirstGreaterSecond(gridSnappedPoint.Y, basePoint.Y) ? gridSnappedPoint.Y : gridSnappedPoint.Y + snapGridSize;
                    break;
                // An unrecognised direction leaves the point where it is.
                default:
                    return basePoint;
            }
            return resultPoint;
        }
        PointF GetSnappedLocation(PointF movedLocation, Band parentBand, XRControl[] excludedFromSnapping) {
            // Converts the dragged location out of scaled pixels and snaps the control's top-left
            // corner at its current size. GetSnapPoint returns the result in scaled pixels again.
            PointF unscaledLocation = zoomService.FromScaledPixels(movedLocation, parentBand.Dpi);
            RectangleF controlRect = new RectangleF(unscaledLocation, snappedControl.SizeF);
            return GetSnapPoint(unscaledLocation, controlRect, parentBand, excludedFromSnapping);
        }
        #endregion#
    }
}
