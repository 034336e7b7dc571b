// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.ComponentModel;

namespace DevExpress.XtraCharts.Design
{
    /// <summary>A selectable part of a chart in the designer; Parent is the chart's control.</summary>
    public class FakeComponent : Component
    {
        public IComponent Parent { get; set; }
        /// <summary>The chart part (series, annotation) the component stands for.</summary>
        public object Object { get; set; }
    }
}
