// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Drawing;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.Design.Snapping;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native
{
    /// <summary>Aligns a moving control to its neighbours' edges. The stand-in draws no snap lines, so
    /// it offsets nothing and keeps the control's own location and size.</summary>
    public static class SnapLineHelper
    {
        public static PointF GetSnapOffsetForPoint(XRControl control, RectangleF controlRect, Band band, XRControl[] excluded, SelectionRules selectionRules) => PointF.Empty;
        public static PointF GetSnappedLocation(XRControl control, XRControl[] excluded, SnapDirection direction) => control.LocationF;
        public static SizeF GetSnappedSize(XRControl control, XRControl[] excluded, SnapDirection direction) => control.SizeF;
    }
}
