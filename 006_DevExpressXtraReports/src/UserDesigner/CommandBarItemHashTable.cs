/*
 * Maps report commands to command bar items, keyed by the CommandID that each command converts to.
 */
using System.Collections;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraBars;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Commands;

namespace DevExpress.XtraReports.UserDesigner
{
	public class CommandBarItemHashTable
	{
		private Hashtable table = new Hashtable();
		public CommandBarItem this[ReportCommand command]
		{
			get
			{
				// Returns null when no item is stored for the command.
				return table[CommandIDReportCommandConverter.GetCommandID(command)] as CommandBarItem;
			}
			set
			{
				table[CommandIDReportCommandConverter.GetCommandID(command)] = value;
			}
		}
		public int Count
		{
			get
			{
				return table.Count;
			}
		}
		public void Add(ReportCommand command, CommandBarItem barItem)
		{
			// Add throws when the command already has an entry, while the indexer overwrites it.
			table.Add(CommandIDReportCommandConverter.GetCommandID(command), barItem);
		}
		public void Clear()
		{
			table.Clear();
		}
	}
}
