/*
 * Gives a spin editor the CellHeight of an XRCharacterComb, or null when CellSizeMode includes the
 * Height flag.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class CcCellHeightItemLogic : SpinEditItemLogic {
		public CcCellHeightItemLogic(CommandBarEditItem barEditItem)
			: base(barEditItem) {
		}
		protected override object GetValueFromComponent(object component) {
			XRCharacterComb charComb = (XRCharacterComb)component;
			if((charComb.CellSizeMode & XRCharacterCombCellSize.Height) != 0)
				return null;
			else
				return charComb.CellHeight;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			// CellSizeMode is watched because it switches the value between null and CellHeight; a
			// null property name refreshes on any change.
			return (component is XRCharacterComb) && ((propertyName == null) || (propertyName == "CellHeight" || propertyName == "CellSizeMode"));
		}
	}
}
