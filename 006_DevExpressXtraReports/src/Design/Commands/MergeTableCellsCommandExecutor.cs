/*
 * Merges the selected table cells into one cell that can span several rows. Nothing happens unless
 * TableHelper.CanMergeCells accepts the selection. The work runs inside a designer transaction.
 * MergeCells adds the cells covered by row spans and groups the cells by row, from top to bottom.
 * Each row's group collapses into its leftmost cell, which takes the summed weight. The top-left
 * cell then spans all the rows and becomes the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
    class MergeTableCellsCommandExecutor : CommandExecutorBase {
        public MergeTableCellsCommandExecutor(IDesignerHost host)
            : base(host) {
        }

        public override void ExecCommand(CommandID cmdID) {
            IEnumerable<XRTableCell> cells = selectionServ.GetSelectedComponents().OfType<XRTableCell>();
            if(!(TableHelper.CanMergeCells(cells)))
                return;
            DesignerTransaction transaction = designerHost.CreateTransaction("Merge Cells");
            try {
                XRTableCell committedCell = MergeCells(cells);
                selectionServ.SetSelectedComponents(new object[] { committedCell }, SelectionTypes.Replace);
            }
            catch {
                transaction.Cancel();
            }
            finally {
                transaction.Commit();
            }
        }

        /// <summary>
        /// Union adds the cells covered by a row span without duplicating cells that were already
        /// selected.
        /// </summary>
        XRTableCell MergeCells(IEnumerable<XRTableCell> cells) {
            IEnumerable<XRTableCell> mergedCells = cells;
            foreach(XRTableCell cell in cells)
                if(cell.RowSpan > 1)
                    mergedCells = mergedCells.Union(RowSpanHelper.GetMergedCells(cell));
            // Cells are ordered left to right, and LINQ GroupBy keeps that order inside each row;
            // rows are then sorted by their top edge.
            var groupedCells = mergedCells.OrderBy(cell => cell.LeftF).GroupBy(cell => cell.Row).OrderBy(group => group.Key.BoundsF.Y);
            XRTable table = cells.First().Table;
            table.BeginInit();
            // The number of row groups becomes the final RowSpan: for a 2x2 selection, rowSpan is
            // 2.
            int rowSpan = groupedCells.Count();
            XRTableCell committedCell = groupedCells.First().First();
            foreach(var group in groupedCells) {
                // The surviving cell takes the summed weight of its row's selected cells, so cells
                // weighted 1 and 1.5 leave one cell of 2.5 and the rest of the row keeps its
                // share.
                double weight = group.Sum(cell => cell.Weight);
                XRTableCell cell = group.First();
                // Each survivor is first reset to a RowSpan of 1; only committedCell is given the
                // full span afterwards.
                SetRowSpan(cell, 1);
                foreach(XRTableCell nextCell in group.Skip(1))
                    nextCell.Dispose();
                XRControlDesignerBase.RaiseComponentChanging(changeServ, cell, "Weight");
                cell.Weight = weight;
                XRControlDesignerBase.RaiseComponentChanged(changeServ, cell, "Weight", null, null);
            }
            SetRowSpan(committedCell, rowSpan);
            table.EndInit();
            return committedCell;
        }
        /// <summary>
        /// Change notifications are raised only when the value actually differs.
        /// </summary>
        void SetRowSpan(XRTableCell cell, int rowSpan) {
            if(cell.RowSpan != rowSpan) {
                XRControlDesignerBase.RaiseComponentChanging(changeServ, cell, "RowSpan");
                cell.RowSpan = rowSpan;
                XRControlDesignerBase.RaiseComponentChanged(changeServ, cell, "RowSpan", null, null);
            }
        }
    }
}
