/*
 * Carries a SQL query and its connection parameters to a validation handler, which reports its
 * result through the settable Valid and Message properties.
 */
using System;
using DevExpress.DataAccess.ConnectionParameters;

namespace DevExpress.XtraReports.UserDesigner {
	public class ValidateSqlEventArgs : EventArgs {
		public bool Valid { get; set; }
		public string Message { get; set; }
		public string Sql { get; private set; }
		public DataConnectionParametersBase ConnectionParameters { get; private set; }
		public ValidateSqlEventArgs(DataConnectionParametersBase connectionParameters, string sql) {
			ConnectionParameters = connectionParameters;
			Sql = sql;
		}
	}
}
