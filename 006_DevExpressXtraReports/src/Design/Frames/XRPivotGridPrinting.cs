/*
 * A pivot grid print options page that builds the base option items, then removes the
 * print-appearance option.
 */
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Frames;
namespace DevExpress.XtraReports.Design.Frames {
	public class XRPivotGridPrinting : PivotGridPrinting {
		protected override void CreateOptionItems() {
			base.CreateOptionItems();
			OptionItems.Remove("OptionsPrint.UsePrintAppearance");
		}
	}
}
