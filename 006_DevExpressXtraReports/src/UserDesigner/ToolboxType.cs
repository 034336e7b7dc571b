/*
 * Toolbox kinds; None is the zero default, followed by Standard and Custom.
 */
namespace DevExpress.XtraReports.UserDesigner {
	public enum ToolboxType {
		None,
		Standard,
		Custom
	}
}
