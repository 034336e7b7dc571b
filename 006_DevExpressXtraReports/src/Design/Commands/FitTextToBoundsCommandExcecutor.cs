/*
 * Replaces a label's font with one that BestSizeEstimator computes to fit the label's bounds. The
 * change is recorded under the style property name for Font.
 */
using System.ComponentModel.Design;
namespace DevExpress.XtraReports.Design.Commands {
	public class FitTextToBoundsCommandExcecutor : ControlStylePropertyCommandExecutor {
		protected override string ModifiedPropertyName { get { return "Font"; } }
		public FitTextToBoundsCommandExcecutor(IDesignerHost designerHost)
			: base(designerHost) {
		}
		protected override void ModifyControl(DevExpress.XtraReports.UI.XRControl xrControl) {
			var xrLabel = xrControl as DevExpress.XtraReports.UI.XRLabel;
			// Only plain labels qualify: they must have measurable text, no child controls, no
			// display binding and no embedded field names. Anything else is left unchanged.
			if(xrLabel != null && xrLabel.CanMeasureText && xrLabel.Controls.Count == 0) {
				if(!xrLabel.HasDisplayAnyBinding &&
						!Native.EmbeddedFieldsHelper.HasEmbeddedFieldNames(xrLabel))
					xrLabel.Font = DevExpress.XtraReports.UI.BestSizeEstimator.GetFontToFitBounds(xrLabel);
			}
		}
	}
}
