/*
 * Gives six character-grid cell commands fixed identifiers: one command-set GUID paired with the
 * numbers 1 to 6, so designer menu items can be matched to their handlers.
 */
namespace DevExpress.XtraReports.Design.Commands {
	using System;
	using System.ComponentModel.Design;

	public static class CharacterCombCommands {
		/// <summary>
		/// Static initializers run top to bottom, so CellWidth gets 1 and CellVerticalSpacing gets
		/// 6; reordering the fields changes the numbers.
		/// </summary>
		static int i = 0;

		static readonly Guid commandSet = new Guid("82D18A0C-799B-4128-9FB7-1D31C06AB987");

		public static readonly CommandID CellWidth = new CommandID(commandSet, ++i);
		public static readonly CommandID CellHeight = new CommandID(commandSet, ++i);
		public static readonly CommandID CellAutoWidth = new CommandID(commandSet, ++i);
		public static readonly CommandID CellAutoHeight = new CommandID(commandSet, ++i);
		public static readonly CommandID CellHorizontalSpacing = new CommandID(commandSet, ++i);
		public static readonly CommandID CellVerticalSpacing = new CommandID(commandSet, ++i);
	}
}
