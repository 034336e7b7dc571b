/*
 * Gives a spin editor the CellHorizontalSpacing of an XRCharacterComb and refreshes it when that
 * property changes or no property name is given.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class CcCellHorzSpacingItemLogic : SpinEditItemLogic {
		public CcCellHorzSpacingItemLogic(CommandBarEditItem barEditItem)
			: base(barEditItem) {
		}
		protected override object GetValueFromComponent(object component) {
			// The cast throws for any component that is not an XRCharacterComb.
			return ((XRCharacterComb)component).CellHorizontalSpacing;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return (component is XRCharacterComb) && ((propertyName == null) || (propertyName == "CellHorizontalSpacing"));
		}
	}
}
