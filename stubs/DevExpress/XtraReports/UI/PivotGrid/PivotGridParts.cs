// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The parts of a report's pivot grid the designer's commands change: its fields, data and the view and
// print options.
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>Where a pivot grid field is shown.</summary>
    public enum PivotArea { FilterArea }

    /// <summary>Something whose data is a pivot grid's (its fields).</summary>
    public interface IPivotGridDataContainer
    {
        object Data { get; }
    }
}

namespace DevExpress.XtraReports.UI.PivotGrid
{
    public class XRPivotGridField : Component, IPivotGridDataContainer
    {
        public PivotArea Area { get; set; }
        [Browsable(false)] public object Data { get; set; }
        public string Name { get; set; }
    }

    /// <summary>The data of a report's pivot grid.</summary>
    public class XRPivotGridData
    {
        public XRPivotGridData(XRPivotGrid pivotGrid) { XRPivotGrid = pivotGrid; }
        public XRPivotGrid XRPivotGrid { get; }
    }

    public class XRPivotGridOptionsView
    {
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowDataHeaders { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowRowHeaders { get; set; } = true;
    }

    /// <summary>What is printed; Default takes the view option.</summary>
    public class XRPivotGridOptionsPrint
    {
        public DefaultBoolean PrintHorzLines { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean PrintVertLines { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean PrintDataHeaders { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean PrintColumnHeaders { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean PrintRowHeaders { get; set; } = DefaultBoolean.Default;
        public bool PrintColumnAreaOnEveryPage { get; set; }
        public bool PrintRowAreaOnEveryPage { get; set; }
    }
}
