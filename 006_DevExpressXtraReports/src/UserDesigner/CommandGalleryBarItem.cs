/*
 * A ribbon gallery item that carries a report command and stays out of the toolbox and off the
 * design surface.
 */
using DevExpress.XtraBars;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace DevExpress.XtraReports.UserDesigner {
	[ToolboxItem(false), DesignTimeVisible(false)]
	public class CommandGalleryBarItem : RibbonGalleryBarItem, ISupportReportCommand {
		public ReportCommand Command { get; set; }
	}
}
