/*
 * Bit flags for where a command shows; All is 1|2|4, which is 7.
 */
using System;

namespace DevExpress.XtraReports.UserDesigner {
    [Flags]
	public enum CommandVisibility {
		None = 0,
		Toolbar = 1,
		ContextMenu = 2,
		Verb = 4,
		All = Toolbar | ContextMenu | Verb
	}
}
