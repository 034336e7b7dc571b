/*
 * Gives tests the print ribbon controller held by a design ribbon controller.
 */
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public static class XRDesignRibbonControllerHelper {
		public static PrintRibbonController GetPrintRibbonController(XRDesignRibbonController designRibbonController) {
			return designRibbonController.PrintRibbonController;
		}
	}
}
