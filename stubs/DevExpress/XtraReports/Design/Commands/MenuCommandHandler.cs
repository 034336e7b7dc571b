// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// MenuCommandHandler: turns the designer's menu commands on and off as the active page changes.
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public class MenuCommandHandler
    {
        /// <summary>The commands kept disabled (none until LockCommands names some).</summary>
        public Predicate<CommandID> LockedCommands { get; private set; } = x => false;

        /// <summary>Disables the commands; the stand-in handler keeps no command list of its own.</summary>
        public void DisableCommands() { }
        public void LockCommands(Predicate<CommandID> predicate) => LockedCommands = predicate ?? (x => false);
        /// <summary>Asks each command for its state again; the stand-in handler keeps none.</summary>
        public void UpdateCommandStatus() { }
    }
}
