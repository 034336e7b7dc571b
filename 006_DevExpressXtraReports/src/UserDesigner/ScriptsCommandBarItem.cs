/*
 * A check-style button for the scripts tab whose pressed state follows its command. It shows as
 * down whenever the command is anything other than ShowScriptsTab, and any value assigned to Down
 * is ignored.
 */
using DevExpress.XtraBars;

namespace DevExpress.XtraReports.UserDesigner {
	public class ScriptsCommandBarItem : CommandBarItem {
		public override bool Down {
			get { return Command != ReportCommand.ShowScriptsTab; }
			set { }
		}
		public ScriptsCommandBarItem() {
			Command = ReportCommand.ShowScriptsTab;
			UpdateItemImageCore(Command.ToString());
			ButtonStyle = BarButtonStyle.Check;
		}
		internal void UpdateCommand(ReportCommand command) {
			Command = command;
		}
		protected override void UpdateItemImage() { }
	}
}
