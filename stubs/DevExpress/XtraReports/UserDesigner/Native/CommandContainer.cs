// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Items that carry a menu command id, and a holder of one report command with its command id.
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Commands;

namespace DevExpress.XtraReports.UserDesigner.Native
{
    public interface ISupportCommand
    {
        CommandID CommandID { get; }
    }

    public class CommandContainer : ISupportCommand
    {
        public ReportCommand Command { get; set; }
        public CommandID CommandID => CommandIDReportCommandConverter.GetCommandID(Command);
    }
}
