/*
 * Handler signature for events that carry ToolboxEventArgs.
 */
namespace DevExpress.XtraReports.Design.Toolbox {
    public delegate void ToolboxEventHandler(object sender, ToolboxEventArgs e);
}
