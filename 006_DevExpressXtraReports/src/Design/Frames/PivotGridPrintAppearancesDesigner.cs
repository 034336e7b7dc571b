/*
 * A pivot grid print appearances page whose only change is a report-designer description string.
 */
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Design.Frames;
namespace DevExpress.XtraReports.Design.Frames {
	public class PivotGridPrintAppearancesDesigner : PrintAppearancesDesigner {
		protected override string DescriptionText {
			get {
				return DevExpress.XtraReports.Design.DesignSR.PivotGridFrame_Appearances_DescriptionText;
			}
		}
	}
}
