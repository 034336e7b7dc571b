/*
 * Base configurator for the designer's bar manager that creates command bar items, binds each to a
 * report command and shortcut, and records it in a command-keyed table. AddCommandItemsToHolders
 * later looks items up in that table by command and links them into holders, so items must be
 * added before that call. A None entry in the command list acts as a gap that puts a separator
 * before the next command.
 */
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using System.Drawing;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using CommonStringId = DevExpress.XtraReports.Localization.ReportStringId;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public class DesignBarManagerConfiguratorBase : BarManagerConfigurator {
		/// <summary>
		/// Null when the manager passed to the base class is not an XRDesignBarManager.
		/// </summary>
		public XRDesignBarManager XRDesignBarManager {
			get { return manager as XRDesignBarManager; }
		}
		protected static CommandBarItem CreateCommandBarItem(ReportCommand command) {
			// Color popup commands get a CommandColorBarItem; every other command gets a plain
			// CommandBarItem.
			return XRDesignItemsLogicBase.IsColorPopupCommand(command) ? (CommandBarItem)new CommandColorBarItem() : new CommandBarItem();
		}
		/// <summary>
		/// Maps each report command to the bar item created for it; it is filled only by the
		/// AddCommandBarItem overloads.
		/// </summary>
		CommandBarItemHashTable commandBarItemTable = new CommandBarItemHashTable();

		public DesignBarManagerConfiguratorBase(XRDesignBarManager manager)
			: base(manager) {
		}
		public void AddCommandBarItem(CommandBarItem barItem, CommonStringId captionId, CommonStringId hintId, ReportCommand command, BarShortcut shortcut) {
			// Caption and hint are resolved through the localizer, and the item name is left
			// empty.
			AddBarItem(barItem, ReportLocalizer.GetString(captionId), string.Empty, ReportLocalizer.GetString(hintId));
			barItem.Command = command;
			barItem.ItemShortcut = shortcut;
			commandBarItemTable.Add(command, barItem);
		}
		public void AddCommandBarItem(BarLinksHolder barLinksHolder, CommandBarItem barItem, string caption, int id, string name, string hint, bool beginGroup, ReportCommand command, BarShortcut shortcut) {
			AddBarItem(barLinksHolder, barItem, caption, name, hint, beginGroup);
			barItem.Command = command;
			barItem.ItemShortcut = shortcut;
			commandBarItemTable.Add(command, barItem);
		}
		public void AddCommandBarItem(BarLinksHolder barLinksHolder, CommandBarItem barItem, string caption, int id, string name, string hint, Bitmap glyph, bool beginGroup, ReportCommand command, DevExpress.XtraBars.BarShortcut shortcut) {
			// A null glyph keeps whatever image the item already had.
			if(glyph != null) {
				barItem.Glyph = glyph;
			}
			AddCommandBarItem(barLinksHolder, barItem, caption, id, name, hint, beginGroup, command, shortcut);
		}
		/// <summary>
		/// commands and barLinksHolders are parallel arrays: command i is linked into holder i, so
		/// the holders array must be at least as long as the commands array.
		/// </summary>
		protected void AddCommandItemsToHolders(BarLinksHolder[] barLinksHolders, ReportCommand[] commands) {
			for(int i = 0; i < commands.Length; i++) {
				if(commands[i] == ReportCommand.None) continue;
				// Example: for { Cut, None, Copy }, Cut is linked with no separator, None is
				// skipped, and Copy begins a group because the entry before it is None.
				var separatorRequired = i > 0 && commands[i - 1] == ReportCommand.None;
				var item = commandBarItemTable[commands[i]];
				// Commands with no registered item are skipped without error.
				if(item != null)
					AddLink(barLinksHolders[i], item, separatorRequired);
			}
		}
	}
}
