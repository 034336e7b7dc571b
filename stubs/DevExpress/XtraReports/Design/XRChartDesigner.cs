// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The designer of a report's chart and the controller that passes the mouse on to the chart.
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design
{
    public class XRChartDesigner : XRControlDesigner
    {
        public ChartNavigationController NavigationController { get; } = new ChartNavigationController();
        /// <summary>Opens the chart wizard; the stand-in has none.</summary>
        public void ShowWizard() { }
    }

    /// <summary>Scrolls and zooms the chart's diagram with the mouse; the stand-in's chart is not navigable.</summary>
    public class ChartNavigationController
    {
        public void OnMouseMove(MouseEventArgs e) { }
        public void OnMouseDown(MouseEventArgs e) { }
        public void OnMouseUp(MouseEventArgs e) { }
        public void OnMouseLeave() { }
    }
}
