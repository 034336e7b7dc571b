/*
 * Defines nine border-editing command identifiers in one command set, numbered 1 to 9 by a counter
 * as the class initializes. Designer code matches these GUID-and-number pairs to route border menu
 * and toolbar actions.
 */
using System;

namespace DevExpress.XtraReports.Design.Commands {
	public static class BorderCommands {
		/// <summary>
		/// Static field initializers run in declaration order, so each ++i yields the next number:
		/// BordersAll gets 1, BordersNone 2, and so on up to BorderDashStyle 9. Adding or moving a
		/// field renumbers every field after it.
		/// </summary>
		static int i = 0;
		/// <summary>
		/// Must stay above the CommandID fields, because an initializer that read it before
		/// assignment would see Guid.Empty.
		/// </summary>
		static readonly Guid commandSet = new Guid("{7081D69C-B917-4124-89D6-DD8B2EA8A038}");
		public readonly static System.ComponentModel.Design.CommandID BordersAll = new System.ComponentModel.Design.CommandID(commandSet, ++i);
		public readonly static System.ComponentModel.Design.CommandID BordersNone = new System.ComponentModel.Design.CommandID(commandSet, ++i);
		public readonly static System.ComponentModel.Design.CommandID BorderLeft = new System.ComponentModel.Design.CommandID(commandSet, ++i);
		public readonly static System.ComponentModel.Design.CommandID BorderTop = new System.ComponentModel.Design.CommandID(commandSet, ++i);
		public readonly static System.ComponentModel.Design.CommandID BorderRight = new System.ComponentModel.Design.CommandID(commandSet, ++i);
		public readonly static System.ComponentModel.Design.CommandID BorderBottom = new System.ComponentModel.Design.CommandID(commandSet, ++i);
		public readonly static System.ComponentModel.Design.CommandID BorderColor = new System.ComponentModel.Design.CommandID(commandSet, ++i);
		public readonly static System.ComponentModel.Design.CommandID BorderWidth = new System.ComponentModel.Design.CommandID(commandSet, ++i);
		public readonly static System.ComponentModel.Design.CommandID BorderDashStyle = new System.ComponentModel.Design.CommandID(commandSet, ++i);
	}
}
