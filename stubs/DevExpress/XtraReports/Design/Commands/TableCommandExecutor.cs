// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// TableCommandExecutor: runs a table command on the selected cell, row or table in one designer transaction.
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands
{
    public abstract class TableCommandExecutor : CommandExecutorBase
    {
        protected CommandID cmdID;
        protected XRTableCell fCell;
        protected XRTableRow fRow;
        protected XRTable fTable;

        protected TableCommandExecutor(IDesignerHost host) : base(host) { }

        public override void ExecCommand(CommandID cmdID)
        {
            this.cmdID = cmdID;
            object primary = selectionServ?.PrimarySelection;
            fCell = primary as XRTableCell;
            fRow = fCell?.Row ?? primary as XRTableRow;
            fTable = fRow?.Table ?? primary as XRTable;
            if (fTable == null) return;
            DesignerTransaction transaction = designerHost.CreateTransaction(cmdID.ToString());
            try { ModifyControl(); }
            finally { transaction.Commit(); }
        }

        protected abstract void ModifyControl();
    }
}
