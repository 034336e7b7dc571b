// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The designer's extended menu command service: invokes a command with arguments.
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design
{
    public interface IMenuCommandServiceEx : IMenuCommandService
    {
        bool GlobalInvoke(CommandID commandID, params object[] args);
    }
}
