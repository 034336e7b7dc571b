// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The designer of a report's pivot grid.
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.PivotGrid;

namespace DevExpress.XtraReports.Design
{
    public class XRPivotGridDesigner : XRControlDesigner
    {
        /// <summary>Opens the pivot grid's designer window; the stand-in has none.</summary>
        public void RunDesigner() { }

        /// <summary>Adds a new field to the area of the pivot grid.</summary>
        public void AddFieldToArea(PivotArea area)
        {
            if (Component is XRPivotGrid pivotGrid)
                pivotGrid.Fields.Add(new XRPivotGridField { Area = area, Data = pivotGrid.Data });
        }
    }
}
