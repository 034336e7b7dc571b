/*
 * Gives the cross-band line designer three smart-tag panels, in order: line color and style,
 * vertical anchoring, then formatting.
 */
namespace DevExpress.XtraReports.Design {
	public class XRCrossBandLineDesigner : XRCrossBandControlDesigner {
		protected override void RegisterActionLists(System.ComponentModel.Design.DesignerActionListCollection list) {
			list.Add(new XRCrossBandLineDesignerActionList(this));
			list.Add(new XRCrossBandControlDesignerActionList(this));
			list.Add(new XRFormattingControlDesignerActionList(this));
		}
	}
}
