/*
 * Identifies the shape type and stretch commands as 1 and 2 under their own GUID, numbered by the
 * counter in declaration order.
 */
namespace DevExpress.XtraReports.Design.Commands {
	using System;
	using System.ComponentModel.Design;

	public static class ShapeCommands {
		static int i = 0;

		static readonly Guid commandSet = new Guid("0440EEDB-3631-405F-A733-28BD22AD3E7A");

		public static readonly CommandID Type = new CommandID(commandSet, ++i);
		public static readonly CommandID Stretch = new CommandID(commandSet, ++i);
	}
}
