/*
 * Spreads the selected cells of one report table evenly. It can give every row they sit in one
 * common height, or give the selected cells of each row one common width. ExecCommand reads the
 * current selection and continues only when the selection passes the one-table check. It then
 * gathers the table's cells and runs the chosen distribution inside a named designer transaction.
 * Each property change is wrapped in change-service notifications so the designer records it.
 */
using DevExpress.Utils.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;

namespace DevExpress.XtraReports.Design.Commands {
    class DistributeTableCommandExecutor : CommandExecutorBase {
        public DistributeTableCommandExecutor(IDesignerHost host)
            : base(host)
        {
        }

        public override void ExecCommand(CommandID cmdID) {
            var controls = selectionServ.GetSelectedComponents().OfType<XRControl>();
            // If the selected controls fail the one-table check, neither distribution runs.
            if(TableHelper.IsElementsOfOneTable(controls)) {
                var cells = TableHelper.CollectTableCells(controls);

                if(cmdID == TableCommands.DistributeRowsEvenly) {
                    PerformInTransaction("Distribute rows evenly", DistributeRowsEvenly, cells);
                } else if(cmdID == TableCommands.DistributeColumnsEvenly)
                    PerformInTransaction("Distribute columns evenly", DistributeColumnsEvenly, cells);
            }
        }

        /// <summary>
        /// Several selected cells in the same row count as one row, so that row is resized once.
        /// </summary>
        void DistributeRowsEvenly(IEnumerable<XRTableCell> selectedCells) {
            var selectedRows = selectedCells
                .Select(cell => cell.Row)
                .Distinct();

            var bestRowHeight = TableHelper.GetBestEvenlyHeightForRows(selectedRows);
            SetHeightToSelectedRows(selectedRows, bestRowHeight);
        }

        void SetHeightToSelectedRows(IEnumerable<XRTableRow> selectedRows, float newRowHeight) {
            // All rows are assumed to share the first row's table, which the one-table check in
            // ExecCommand relies on; First throws on an empty sequence.
            var table = selectedRows.First().Table;

            table.BeginInit();

            // The table grows or shrinks by the sum of each selected row's height change. For
            // example, rows of 20, 30 and 50 in a table 100 high, with the first two selected and
            // a best height of 25, give 100 + 5 - 5 = 100.
            var newTableHeight = table.HeightF + selectedRows.Sum(row => newRowHeight - row.HeightF);
            foreach(XRTableRow row in table) {
                XRControlDesignerBase.RaiseComponentChanging(changeServ, row, "Weight");
                // Weights are shares of the new table height. In the example each selected row
                // gets 25/100 = 0.25 and the unselected row keeps 50/100 = 0.5, so the weights add
                // up to 1.
                row.Weight = (selectedRows.Contains(row) ? newRowHeight : row.HeightF) / newTableHeight;
                XRControlDesignerBase.RaiseComponentChanged(changeServ, row);
            }

            XRControlDesignerBase.RaiseComponentChanging(changeServ, table, "HeightF");
            table.HeightF = newTableHeight;
            XRControlDesignerBase.RaiseComponentChanged(changeServ, table);

            table.EndInit();
        }

        void DistributeColumnsEvenly(IEnumerable<XRTableCell> selectedCells) {
            var xrTableDesigner = (XRTableDesigner)designerHost.GetDesigner(selectedCells.First().Table);

            var processedCells = selectedCells;

            // A cell spanning several rows pulls in the cells merged with it, so those are
            // averaged too; Union keeps each cell only once.
            foreach(XRTableCell cell in selectedCells) {
                if(cell.RowSpan > 1)
                    processedCells = processedCells.Union(RowSpanHelper.GetMergedCells(cell));
            }

            // Averaging happens within each row only. A row whose processed cells weigh 1, 2 and 3
            // gives each of them 2, so the row's total weight of 6 stays the same.
            var rows = processedCells.GroupBy(cell => cell.Row);
            foreach(var row in rows) {
                var avgRowWidth = row.Select(cell => cell.Weight).Sum() / row.Count();

                foreach(var cell in row) {
                    XRControlDesignerBase.RaiseComponentChanging(changeServ, cell, "Weight");
                    cell.Weight = avgRowWidth;
                    XRControlDesignerBase.RaiseComponentChanged(changeServ, cell);
                }
            }
        }

        /// <summary>
        /// Only the first cell set in arg is passed to the action, and the action runs under one
        /// transaction named by description.
        /// </summary>
        void PerformInTransaction(string description, Action<IEnumerable<XRTableCell>> action, params IEnumerable<XRTableCell>[] arg) {
            DesignerTransaction t = designerHost.CreateTransaction(description);
            try {
                action(arg[0]);
            } catch {
                t.Cancel();
                throw;
            } finally {
                if(!t.Canceled)
                    t.Commit();
            }
        }
    }
}
