// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.Drawing;

namespace DevExpress.XtraReports.UI
{
    /// <summary>The drawing of a control's brick on the design surface: where and on what.</summary>
    public class ControlDrawEventArgs : EventArgs
    {
        public DevExpress.XtraPrinting.IGraphics Graph { get; set; }
        public DevExpress.XtraPrinting.VisualBrick Brick { get; set; }
        public RectangleF Bounds { get; set; }
    }
}
