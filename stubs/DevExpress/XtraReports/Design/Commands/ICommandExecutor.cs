// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public interface ICommandExecutor
    {
        void ExecCommand(CommandID cmdID);
    }
}
