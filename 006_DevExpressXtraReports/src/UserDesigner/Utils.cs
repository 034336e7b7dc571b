/*
 * Event-argument classes that each carry one value, fixed at construction and exposed read-only: a
 * CommandID for command events and a ReportState for report-state events.
 */
namespace DevExpress.XtraReports.UserDesigner {
	using System;
	using System.ComponentModel.Design;
	using System.Windows.Forms;

	class CommandIDEventArgs : EventArgs {
		CommandID cmdID;
		public CommandID CommandID { get { return cmdID; } }
		public CommandIDEventArgs(CommandID cmdID) {
			this.cmdID = cmdID;
		}
	}

	public class ReportStateEventArgs : EventArgs {
		ReportState reportState;

		public ReportStateEventArgs(ReportState reportState) {
			this.reportState = reportState;
		}
		public ReportState ReportState { get { return reportState; } }
	}
}
