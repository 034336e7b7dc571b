// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The designer's selectable stand-in for a chart series.
namespace DevExpress.XtraCharts.Designer.Native
{
    public class SeriesFakeComponent : DevExpress.XtraCharts.Design.FakeComponent { }
}
