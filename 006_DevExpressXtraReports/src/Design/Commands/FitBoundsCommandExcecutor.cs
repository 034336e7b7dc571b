/*
 * Resizes controls to fit either a label's text or their parent container. The change is reported
 * as LocationFloat and SizeF, because setting BoundsF moves and sizes the control at once.
 */
using System.ComponentModel.Design;
namespace DevExpress.XtraReports.Design.Commands {
	public class FitBoundsCommandExcecutor : ControlCommandExecutor {
		protected override string ModifiedPropertyName { get { return "BoundsF"; } }
		protected override string[] ActualModifiedPropertyNames { get { return new string[] { "LocationFloat", "SizeF" }; } }
		protected override string TransactionDescription {
			get {
				// A single control is named by its site, for example "Size label1"; otherwise the
				// count is given, for example "Size 3 components".
				return selComponents.Count == 1 ? string.Format("Size {0}", PrimaryControl.Site.Name) : string.Format("Size {0} components", selComponents.Count);
			}
		}
		public FitBoundsCommandExcecutor(IDesignerHost designerHost)
			: base(designerHost) {
		}
		protected override void ModifyControl(DevExpress.XtraReports.UI.XRControl xrControl) {
			if(cmdID == FitCommands.FitBoundsToText) {
				var xrLabel = xrControl as DevExpress.XtraReports.UI.XRLabel;
				if(xrLabel != null && xrLabel.CanMeasureText) {
					// Bound labels and labels with embedded field names are skipped, as are labels
					// that cannot measure text.
					if(!xrLabel.HasDisplayAnyBinding &&
						!Native.EmbeddedFieldsHelper.HasEmbeddedFieldNames(xrLabel))
						xrLabel.BoundsF = DevExpress.XtraReports.UI.BestSizeEstimator.GetBoundsToFitText(xrLabel);
				}
			}
			else if(cmdID == FitCommands.FitBoundsToContainer) {
				// A control without a parent has no container to fit, so it is left as it is.
				if(xrControl.Parent != null) {
					xrControl.BoundsF = DevExpress.XtraReports.UI.BestSizeEstimator.GetBoundsToFitContainer(xrControl);
				}
			}
		}
	}
}
