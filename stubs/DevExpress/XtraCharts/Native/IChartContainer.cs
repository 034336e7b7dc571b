// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// What holds a chart (a report's chart control) and how it maps screen points into the chart.
using System.Drawing;

namespace DevExpress.XtraCharts.Native
{
    public interface IChartContainer
    {
        IChartInteractionProvider InteractionProvider { get; }
    }

    public interface IChartInteractionProvider
    {
        Point PointToClient(Point screenPoint);
    }
}
