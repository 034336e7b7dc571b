/*
 * Gives designer code geometry and hit-testing over the bands drawn in the report view. This
 * covers band view infos, control bounds in client or screen coordinates, the control or band
 * under a screen point, drop targets and snapping. It also starts interactive band height or width
 * changes, invalidates or updates the view, and converts points and rectangles between screen,
 * client and control coordinates.
 */
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    public interface IBandViewInfoService {
        System.Windows.Forms.Control View { get; }
        BandViewInfo[] ViewInfos { get; }
        BandViewInfo[] BandViewInfos { get; }

        /// <summary>
        /// Each bounds method comes in two forms: one takes the band view info explicitly and one
        /// does not.
        /// </summary>
        RectangleF GetControlClientBounds(XRControl xrControl, BandViewInfo viewInfo);
        RectangleF GetControlClientBounds(XRControl xrControl);
        RectangleF GetControlScreenBounds(XRControl xrControl, BandViewInfo viewInfo);
        RectangleF GetControlScreenBounds(XRControl xrControl);

        XRControl GetControlByScreenPoint(PointF screenPoint);

        /// <summary>
        /// Receives the controls being dropped as well as the point, so the choice of container can
        /// depend on what is dropped.
        /// </summary>
        XRControl GetContainerDropTarget(PointF screenPoint, XRControl[] dropControls);

        BandViewInfo GetViewInfoByBand(Band band);
        BandViewInfo GetViewInfoByScreenPoint(PointF screenPoint);
        BandViewInfo GetNearestViewInfoByScreenPoint(PointF pt);

        void StartBandHeightChanging(BandViewInfo viewInfo);
        void StartWidthChanging(BandViewInfo viewInfo);

        /// <summary>
        /// Snapping takes the band, the primary control and all moved controls, and returns the
        /// adjusted point.
        /// </summary>
        PointF SnapBandPoint(PointF basePoint, Band band, XRControl primaryControl, XRControl[] controls);

        void InvalidateViewInfo();
        void Invalidate();
        void Invalidate(RectangleF rect);
        void UpdateView();

        void InvalidateControlView(XRControl xrcontrol);

        /// <summary>
        /// Conversions come in point and rectangle forms; those that take a control work in that
        /// control's coordinate space.
        /// </summary>
        PointF ScreenToControlView(PointF screenPoint, XRControl control);
        PointF ControlViewToScreen(PointF point, XRControl control);
        PointF ControlToClient(PointF point, XRControl control);
        RectangleF ScreenToControl(RectangleF screenRect, XRControl control);
        RectangleF ControlViewToScreen(RectangleF rect, XRControl control);
        RectangleF ControlToClient(RectangleF rect, XRControl control);
        PointF ScreenToClient(PointF pt);
        RectangleF ScreenToClient(RectangleF rect);
        PointF ClientToScreen(PointF pt);
        RectangleF ClientToScreen(RectangleF rect);
        System.Windows.Forms.Design.SelectionRules SelectionRulesToControl(
            System.Windows.Forms.Design.SelectionRules selectionRules);
    }
}
