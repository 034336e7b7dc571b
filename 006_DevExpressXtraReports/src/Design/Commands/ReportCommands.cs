/*
 * Numbers four report actions 1 to 4 in a separate command set, using the same declaration-order
 * counter as the border commands.
 */
using System;

namespace DevExpress.XtraReports.Design.Commands {
	public static class ReportCommands {
		static int i = 0;
		static readonly Guid reportCommandSet = new Guid("{91EE9205-B4F8-4d6c-BA02-741365F24330}");
		/// <summary>
		/// None takes number 1, so AddNewDataSource is 2, AddCalculatedField 3 and AddParameter 4;
		/// inserting a field shifts the rest.
		/// </summary>
		public readonly static System.ComponentModel.Design.CommandID None = new System.ComponentModel.Design.CommandID(reportCommandSet, ++i);
		public readonly static System.ComponentModel.Design.CommandID AddNewDataSource = new System.ComponentModel.Design.CommandID(reportCommandSet, ++i);
		public readonly static System.ComponentModel.Design.CommandID AddCalculatedField = new System.ComponentModel.Design.CommandID(reportCommandSet, ++i);
		public readonly static System.ComponentModel.Design.CommandID AddParameter = new System.ComponentModel.Design.CommandID(reportCommandSet, ++i);
	}
}
