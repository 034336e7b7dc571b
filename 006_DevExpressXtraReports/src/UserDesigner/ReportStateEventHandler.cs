/*
 * Handler signature for events that carry ReportStateEventArgs.
 */
using System.Drawing.Design;

namespace DevExpress.XtraReports.UserDesigner {
	public delegate void ReportStateEventHandler(object sender, ReportStateEventArgs e);
}
