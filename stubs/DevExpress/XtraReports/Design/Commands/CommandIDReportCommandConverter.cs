// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Converts report commands to menu command ids and back, and the service that handles report commands.
using System;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class CommandIDReportCommandConverter
    {
        private static readonly Guid ReportCommandSet = new Guid("5a6c1f0e-3d2b-4f7a-9c8e-1b2d3e4f5a60");

        public static CommandID GetCommandID(ReportCommand command) => new CommandID(ReportCommandSet, (int)command);

        /// <summary>The report command a command id stands for; None for ids of other command sets.</summary>
        public static ReportCommand GetReportCommand(CommandID commandID) =>
            commandID != null && commandID.Guid == ReportCommandSet ? (ReportCommand)commandID.ID : ReportCommand.None;
    }
}

namespace DevExpress.XtraReports.Design
{
    /// <summary>Handles report commands for a designer host; the stand-in's handles none itself.</summary>
    public partial class ReportCommandService
    {
        public virtual bool HandleCommand(ReportCommand command, object[] args) => false;
    }
}
