/*
 * Routes script commands to the script editor of the report's tab control. The commands validate
 * the script, select a control passed as the parameter, or select the script named by a string
 * parameter.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public class ScriptsCommandExecutor : CommandExecutorBase{
		public ScriptsCommandExecutor(IDesignerHost designerHost)
			: base(designerHost) {
		}
		public override void ExecCommand(CommandID cmdID) {
			var designerForm = designerHost.GetService(typeof(ReportTabControl)) as ReportTabControl;
			var scriptEditor = designerForm != null ? designerForm.ScriptEditor : null;
			// Without a tab control or script editor every command is ignored, including control
			// selection, which does not itself use the editor.
			if(scriptEditor != null) {
				if(cmdID == ScriptsCommands.ScriptsValidate)
					scriptEditor.ValidateScript();
				else if(cmdID == ScriptsCommands.ScriptsSelectControl) {
					object control = this.GetParameter<object>();
					selectionServ.SetSelectedComponents(new object[] { control }, SelectionTypes.Replace);
				} else if(cmdID == ScriptsCommands.ScriptsSelectEvent) {
					scriptEditor.SelectScript(this.GetParameter<string>());
				}
			}
		}
	}
}
