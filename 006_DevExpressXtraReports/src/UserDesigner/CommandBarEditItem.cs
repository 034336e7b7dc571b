/*
 * An edit item on a bar that carries a report command and adds no other behavior of its own.
 */
using DevExpress.XtraBars;
using DevExpress.XtraReports.UserDesigner;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraReports.UserDesigner
{
	public class CommandBarEditItem : BarEditItem, ISupportReportCommand
	{
		public ReportCommand Command { get; set; }
	}
}
