using System.ComponentModel.Design;
namespace DevExpress.XtraReports.Design.Commands {
	public class FitTextToBoundsCommandExcecutor : ControlStylePropertyCommandExecutor {
		protected override string ModifiedPropertyName { get { return "Font"; } }
		public FitTextToBoundsCommandExcecutor(IDesignerHost designerHost)
			: base(designerHost) {
		}
		protected override void ModifyControl(UI.XRControl xrControl) {
			var xrLabel = xrControl as UI.XRLabel;
			if(xrLabel != null && xrLabel.CanMeasureText && xrLabel.Controls.Count == 0) {
				if(!xrLabel.HasDisplayAnyBinding &&
						!Native.EmbeddedFieldsHelper.HasEmbeddedFieldNames(xrLabel))
					xrLabel.Font = UI.BestSizeEstimator.GetFontToFitBounds(xrLabel);
			}
		}
	}
}
