/*
 * Gives three tool-window commands fixed numbers 1 to 3 in their own command set, so they stay
 * distinct from other commands that reuse those numbers.
 */
using System;

namespace DevExpress.XtraReports.Design.Commands {
	public static class WrappedCommands {
		/// <summary>
		/// Explicit constants keep each identifier stable whatever the field order, unlike the
		/// counter used by the other command classes.
		/// </summary>
		const int cmdidPropertiesWindow = 0x1;
		const int cmdidViewCode = 0x2;
		const int cmdidToolbox = 0x3;

		private static readonly Guid WrappedCommandSet = new Guid("{8D9B7533-BF18-40c4-8BAB-80B4A6D125FD}");
		public static readonly System.ComponentModel.Design.CommandID PropertiesWindow = new System.ComponentModel.Design.CommandID(WrappedCommandSet, cmdidPropertiesWindow);
		public static readonly System.ComponentModel.Design.CommandID ViewCode = new System.ComponentModel.Design.CommandID(WrappedCommandSet, cmdidViewCode);
		public static readonly System.ComponentModel.Design.CommandID Toolbox = new System.ComponentModel.Design.CommandID(WrappedCommandSet, cmdidToolbox);
	}
}
