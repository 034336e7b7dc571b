/*
 * Gives a spin editor the CellVerticalSpacing of an XRCharacterComb and refreshes it when that
 * property changes or no property name is given.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class CcCellVertSpacingItemLogic : SpinEditItemLogic {
		public CcCellVertSpacingItemLogic(CommandBarEditItem barEditItem)
			: base(barEditItem) {
		}
		protected override object GetValueFromComponent(object component) {
			// The cast throws for any component that is not an XRCharacterComb.
			return ((XRCharacterComb)component).CellVerticalSpacing;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return (component is XRCharacterComb) && ((propertyName == null) || (propertyName == "CellVerticalSpacing"));
		}
	}
}
