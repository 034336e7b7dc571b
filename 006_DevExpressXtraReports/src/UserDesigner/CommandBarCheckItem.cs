/*
 * A check item that runs one of two report commands. Either a single Command serves both states,
 * or CheckedCommand and UncheckedCommand are picked by the Checked state. Setting one mode clears
 * the other, so only one mode is ever in use. The ShouldSerialize and Reset methods tell the
 * designer which of these values to save.
 */
using DevExpress.XtraBars;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UserDesigner.Native;

namespace DevExpress.XtraReports.UserDesigner
{
	public class CommandBarCheckItem : BarCheckItem, ISupportCommand, ISupportReportCommand
	{
		private CommandContainer checkedCommandHolder;
		private CommandContainer uncheckedCommandHolder;

		private bool IsSingleCommandItem
		{
			get { return this.command != ReportCommand.None; }
		}

		public CommandBarCheckItem() : base()
		{
			this.checkedCommandHolder = new CommandContainer();
			this.uncheckedCommandHolder = new CommandContainer();
		}

		/// <summary>
		/// This is always read from the holder that matches Checked, whichever mode is in use.
		/// </summary>
		public CommandID CommandID
		{
			get {
				if (!Checked)
					return uncheckedCommandHolder.CommandID;
				else
					return checkedCommandHolder.CommandID;
			}
		}
		private ReportCommand command;
		public ReportCommand Command {
			get {
				// When Command is None, a checked item returns CheckedCommand and an unchecked
				// item returns UncheckedCommand.
				if(IsSingleCommandItem) {
					return command;
				}
				else {
					if(!Checked)
						return uncheckedCommandHolder.Command;
					else
						return checkedCommandHolder.Command;
				}
			}
			set {
				command = value;
				ResetCheckedCommand();
				ResetUncheckedCommand();
			}
		}
		public ReportCommand CheckedCommand
		{
			get { return checkedCommandHolder.Command; }
			set { 
				checkedCommandHolder.Command = value;
				ResetCommand();
			}
		}
		public ReportCommand UncheckedCommand
		{
			get { return uncheckedCommandHolder.Command; }
			set { 
				uncheckedCommandHolder.Command = value;
				ResetCommand();
			}
		}
		/// <summary>
		/// Only a value other than None is written out, so the unused mode stays out of the
		/// serialized code.
		/// </summary>
		bool ShouldSerializeCommand() {
			return command != ReportCommand.None;
		}
		void ResetCommand() {
			command = ReportCommand.None;
		}
		bool ShouldSerializeCheckedCommand() {
			return checkedCommandHolder.Command != ReportCommand.None;
		}
		void ResetCheckedCommand() {
			checkedCommandHolder.Command = ReportCommand.None;
		}
		bool ShouldSerializeUncheckedCommand() {
			return uncheckedCommandHolder.Command != ReportCommand.None;
		}
		void ResetUncheckedCommand() {
			uncheckedCommandHolder.Command = ReportCommand.None;
		}
	}
}
