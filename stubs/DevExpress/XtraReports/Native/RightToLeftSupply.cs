// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Works out a control's right-to-left setting from the control and its parents.
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native
{
    /// <summary>Hands a control's settings to its consumers; the stand-in's controls have no right-to-left setting to hand.</summary>
    public class ControlHierarchicalSupplier
    {
        public ControlHierarchicalSupplier(XRControl control) { }
        public List<ControlRightToLeftConsumer> Consumers { get; } = new List<ControlRightToLeftConsumer>();
        public void Supply() { }
    }

    /// <summary>The right-to-left setting supplied to it (left to right unless supplied).</summary>
    public class ControlRightToLeftConsumer
    {
        public bool RightToLeft { get; set; }
    }
}
