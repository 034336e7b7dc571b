/*
 * Handler signature for events that carry a ReportCommandEventArgs.
 */
namespace DevExpress.XtraReports.Design.Commands {
	public delegate void ReportCommandEventHandler(object sender, ReportCommandEventArgs e);
}
