/*
 * Either assigns a named style taken from the command parameter, or extracts a control's effective
 * style into a component added to the designer host's container, which the control then uses.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design.Commands {
	public class StyleCommandExecutor : ControlCommandExecutor {
		protected override string ModifiedPropertyName { get { return "StyleName"; } }
		public StyleCommandExecutor(IDesignerHost designerHost) 
			: base(designerHost) {
		}
		protected override void ModifyControl(XRControl xrcontrol) {
			if(cmdID == FormattingCommands.StyleName)
				xrcontrol.StyleName = GetParameter<string>();
			else if(cmdID == UICommands.ExtractStyle)
				ExtractStyle(xrcontrol);
		}
		void ExtractStyle(XRControl xrcontrol) {
			XRControlStyle xrcontrolStyle = xrcontrol.GetEffectiveStyle();
			DevExpress.XtraReports.Design.DesignToolHelper.AddToContainer(designerHost, xrcontrolStyle);
			// Local values are reset before StyleName is set, so the control's look comes from the
			// extracted style rather than from its own settings.
			ResetControlStyleProperties(xrcontrol);
			xrcontrol.StyleName = xrcontrolStyle.Name;
		}
		private void ResetControlStyleProperties(XRControl xrcontrol) {
			// The changing and changed pair around the resets reports the bulk reset to the change
			// service as one change to the control.
			changeServ.OnComponentChanging(xrcontrol, null);
			xrcontrol.StylePriority.Reset();
			xrcontrol.ResetBackColor();
			xrcontrol.ResetBorderColor();
			xrcontrol.ResetBorderDashStyle();
			xrcontrol.ResetBorders();
			xrcontrol.ResetBorderWidth();
			xrcontrol.ResetFont();
			xrcontrol.ResetForeColor();
			xrcontrol.ResetPadding();
			xrcontrol.ResetTextAlignment();
			changeServ.OnComponentChanged(xrcontrol, null, null, null);
		}
	}
}
