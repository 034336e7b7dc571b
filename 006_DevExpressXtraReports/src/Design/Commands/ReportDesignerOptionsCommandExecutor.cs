/*
 * Toggles two designer option flags, printing warnings and export warnings, on the root report's
 * DesignerOptions. It also reports their checked state for menus. ExecCommand does nothing when
 * there is no root report, the lock service forbids changes, or GetPropertyName has no name for
 * the command. Each toggle runs in its own transaction named after the property.
 */
namespace DevExpress.XtraReports.Design.Commands {
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using DevExpress.XtraReports.Native;
	using DevExpress.XtraReports.UI;

	public class ReportDesignerOptionsCommandExecutor : CommandExecutorBase {
		public ReportDesignerOptionsCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		bool AllowModify {
			get { return LockService.GetInstance(designerHost).CanChangeComponent(RootReport); }
		}
		public override void ExecCommand(CommandID cmdID) {
			string propName = GetPropertyName(cmdID);
			if(RootReport != null && AllowModify && !string.IsNullOrEmpty(propName)) {
				DesignerTransaction dtr = designerHost.CreateTransaction(string.Format("Set property '{0}'", propName));
				try {
					DesignerOptions designerOptions = RootReport.DesignerOptions;
					PropertyDescriptor prop = XRAccessor.GetPropertyDescriptor(designerOptions, propName);
					// Change notifications are raised on the DesignerOptions object, not on the
					// report itself.
					changeServ.OnComponentChanging(designerOptions, prop);
					if(cmdID == UICommands.ShowPrintingWarnings)
						designerOptions.ShowPrintingWarnings = !designerOptions.ShowPrintingWarnings;
					else if(cmdID == UICommands.ShowExportWarnings)
						designerOptions.ShowExportWarnings = !designerOptions.ShowExportWarnings;
					changeServ.OnComponentChanged(designerOptions, prop, null, null);
				} finally {
					dtr.Commit();
				}
			}
		}
		string GetPropertyName(CommandID cmdID) {
			if(cmdID == UICommands.ShowPrintingWarnings) return "ShowPrintingWarnings";
			if(cmdID == UICommands.ShowExportWarnings) return "ShowExportWarnings";
			// An empty name is what makes ExecCommand skip unknown commands.
			return string.Empty;
		}
		public void OnCommandStatus(object sender, EventArgs e) {
			MenuCommand cmd = (MenuCommand)sender;
			// Both commands are always supported and enabled. Checked mirrors the matching flag.
			cmd.Supported = cmd.Enabled = true;
			if(cmd.CommandID == UICommands.ShowPrintingWarnings)
				cmd.Checked = RootReport.DesignerOptions.ShowPrintingWarnings;
			else if(cmd.CommandID == UICommands.ShowExportWarnings)
				cmd.Checked = RootReport.DesignerOptions.ShowExportWarnings;
		}
	}
}
