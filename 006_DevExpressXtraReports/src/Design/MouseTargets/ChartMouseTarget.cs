/*
 * Extends control mouse handling for a chart in the report designer. Each move, press, release and
 * leave first runs the inherited handling and is then passed to the chart designer's navigation
 * controller, with pointer coordinates recomputed in the chart's own client space.
 */
using DevExpress.XtraCharts.Native;
using DevExpress.XtraReports.UI;
using System;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design.MouseTargets {
    class ChartMouseTarget : ControlMouseTarget {
        /// <summary>
        /// Narrows the inherited designer to XRChartDesigner; a designer of any other type makes
        /// the cast throw.
        /// </summary>
        XRChartDesigner Designer { get { return (XRChartDesigner)base.Designer; } }

        public ChartMouseTarget(XRControl xrControl, IServiceProvider servProvider) : base(xrControl, servProvider) { }

        public override void HandleMouseMove(object sender, BandMouseEventArgs e) {
            base.HandleMouseMove(sender, e);
            Designer.NavigationController.OnMouseMove(AdjustEventArgs(e));
        }

        public override void HandleMouseDown(object sender, BandMouseEventArgs e) {
            base.HandleMouseDown(sender, e);
            Designer.NavigationController.OnMouseDown(AdjustEventArgs(e));
        }

        public override void HandleMouseUp(object sender, BandMouseEventArgs e) {
            base.HandleMouseUp(sender, e);
            Designer.NavigationController.OnMouseUp(AdjustEventArgs(e));
        }

        public override void HandleMouseLeave(object sender, EventArgs e) {
            base.HandleMouseLeave(sender, e);
            Designer.NavigationController.OnMouseLeave();
        }

        /// <summary>
        /// The event's X and Y are discarded. The current screen pointer position is converted
        /// through the chart's interaction provider instead, while button, click count and wheel
        /// delta are copied unchanged.
        /// </summary>
        MouseEventArgs AdjustEventArgs(MouseEventArgs args) {
            var mousePos = ((IChartContainer)XRControl).InteractionProvider.PointToClient(Control.MousePosition);
            return new MouseEventArgs(args.Button, args.Clicks, mousePos.X, mousePos.Y, args.Delta);
        }
    }
}
