/*
 * A bar button that carries a fixed report command. The command is set with its bar manager and
 * private-item flag when the button is built, and can only be read afterwards.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Design;
using DevExpress.XtraBars;

namespace DevExpress.XtraReports.UserDesigner {
	[ToolboxItem(false), DesignTimeVisible(false)]
	public class BarReportTabButtonItem : BarButtonItem, ISupportReportCommand {
		ReportCommand command;
		public ReportCommand Command {
			get { return command; }
		}
		public BarReportTabButtonItem(BarManager manager, bool privateItem, ReportCommand command) {
			fIsPrivateItem = privateItem;
			Manager = manager;
			this.command = command;
		}
	}
}
