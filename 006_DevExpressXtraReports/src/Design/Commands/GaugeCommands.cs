/*
 * Identifies three gauge view commands by their own GUID with the numbers 1 to 3; each class
 * restarts its counter, so only the GUID keeps these distinct from other command sets.
 */
namespace DevExpress.XtraReports.Design.Commands {
    using System;
    using System.ComponentModel.Design;

    public static class GaugeCommands
    {
        static int i = 0;
        static readonly Guid commandSet = new Guid("319DB476-82DA-4075-8B9E-46DF17F9E177");

        public static readonly CommandID ViewTypeStyle = new CommandID(commandSet, ++i);
        public static readonly CommandID ViewThemeDark = new CommandID(commandSet, ++i);
        public static readonly CommandID ViewThemeLight = new CommandID(commandSet, ++i);
    }
}
