/*
 * Internal handler signature for events that carry CommandIDEventArgs.
 */
namespace DevExpress.XtraReports.UserDesigner {
    delegate void CommandIDEventHandler(object sender, CommandIDEventArgs e);
}
