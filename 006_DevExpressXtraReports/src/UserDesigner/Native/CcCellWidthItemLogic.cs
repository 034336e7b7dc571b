/*
 * Gives a spin editor the CellWidth of an XRCharacterComb, or null when CellSizeMode includes the
 * Width flag.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class CcCellWidthItemLogic : SpinEditItemLogic {
		public CcCellWidthItemLogic(CommandBarEditItem barEditItem)
			: base(barEditItem) {
		}
		protected override object GetValueFromComponent(object component) {
			XRCharacterComb charComb = (XRCharacterComb)component;
			if((charComb.CellSizeMode & XRCharacterCombCellSize.Width) != 0)
				return null;
			else
				return charComb.CellWidth;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			// CellSizeMode is watched because it switches the value between null and CellWidth; a
			// null property name refreshes on any change.
			return (component is XRCharacterComb) && ((propertyName == null) || (propertyName == "CellWidth" || propertyName == "CellSizeMode"));
		}
	}
}
