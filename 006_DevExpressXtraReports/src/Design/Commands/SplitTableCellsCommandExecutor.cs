/*
 * Splits the selected table cells after the user confirms the split dialog. The dialog gives the
 * column count and the row count, and says whether the cells should be merged first. Inside a
 * transaction, SplitCells adds the cells covered by row spans. It then calls MergeAndSplit, which
 * reshapes every selected row to exactly columnCount equal cells, or the overload SplitCells,
 * which divides each cell separately. Both group the cells by row, top to bottom and left to
 * right. Weight and RowSpan changes go through helpers that raise change notifications. The
 * resulting cells become the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
    class SplitTableCellsCommandExecutor : CommandExecutorBase {
        public SplitTableCellsCommandExecutor(IDesignerHost host)
            : base(host) {
        }

        public override void ExecCommand(CommandID cmdID) {
            IEnumerable<XRTableCell> cells = selectionServ.GetSelectedComponents().OfType<XRTableCell>();
            // The dialog is disposed by the using block; if it is closed without OK, the table is
            // left untouched.
            using(SplitCellsEditorForm splitCellsEditor = new SplitCellsEditorForm(designerHost, cells)) {
                if(splitCellsEditor.ShowDialog() != DialogResult.OK)
                    return;
                DesignerTransaction transaction = designerHost.CreateTransaction("Split Cells");
                try {
                    XRTableCell[] committedCells = SplitCells(cells, splitCellsEditor.ColumnCount, splitCellsEditor.RowCount, splitCellsEditor.MergeCellsBeforeSplit);
                    selectionServ.SetSelectedComponents(committedCells, SelectionTypes.Replace);
                }
                catch {
                    transaction.Cancel();
                    throw;
                }
                finally {
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// All structural changes sit between BeginInit and EndInit on the table of the first
        /// selected cell.
        /// </summary>
        XRTableCell[] SplitCells(IEnumerable<XRTableCell> cells, int columnCount, int rowCount, bool mergeBeforeSplit) {
            XRTable table = cells.First().Table;
            table.BeginInit();
            XRTableCell[] committedCells;
            try {
                IEnumerable<XRTableCell> mergedCells = cells;
                foreach(XRTableCell cell in cells)
                    if(cell.RowSpan > 1)
                        mergedCells = mergedCells.Union(RowSpanHelper.GetMergedCells(cell));
                committedCells = mergeBeforeSplit ? MergeAndSplit(mergedCells, columnCount, rowCount) : SplitCells(mergedCells, columnCount, rowCount);
            }
            finally {
                table.EndInit();
            }
            return committedCells;
        }
        /// <summary>
        /// Every row group keeps its first columnCount cells, gains new cells after its last cell,
        /// or loses the extra cells, so each row ends with exactly columnCount cells.
        /// </summary>
        XRTableCell[] MergeAndSplit(IEnumerable<XRTableCell> cells, int columnCount, int rowCount) {
            List<XRTableCell> committedCells = new List<XRTableCell>();
            var groupedCells = cells.OrderBy(cell => cell.LeftF).GroupBy(cell => cell.Row).OrderBy(group => group.Key.BoundsF.Y);
            int rowSpan = groupedCells.Count();
            // The width for each resulting cell comes from the top row only: weights 1, 1 and 2
            // with columnCount 2 give 4 / 2 = 2 for every cell.
            double weight = (double)groupedCells.First().Sum(cell => cell.Weight) / columnCount;
            foreach(var group in groupedCells) {
                XRTableRow row = group.Key;
                foreach(XRTableCell cell in group.Take(columnCount)) {
                    SetRowSpan(cell, 1);
                    committedCells.Add(cell);
                }
                int cellCountToAdd = columnCount - group.Count();
                if(cellCountToAdd > 0) {
                    XRTableCell lastCell = group.Last();
                    for(int i = 0; i < cellCountToAdd; i++) {
                        XRTableCell newCell = row.CreateCell();
                        // Inserting after Cells[lastCell.Index + i] places each new cell after the
                        // one added just before it, so the new cells stay in creation order.
                        row.InsertCell(row.Cells[lastCell.Index + i], newCell, CellInsertPosition.After, false, true);
                        committedCells.Add(newCell);
                    }
                }
                else {
                    XRTableCell firstRemovedCell = group.First();
                    CellDisposer disposer = new CellDisposer(changeServ);
                    // This loop runs -cellCountToAdd times and always disposes the cell at the
                    // same index, because each disposal shifts later cells left. For example, a
                    // group of 4 cells with columnCount 2 disposes index first+2 twice. When the
                    // count already matches, the loop does not run.
                    for(int i = cellCountToAdd; i < 0; i++) {
                        disposer.DisposeJustCell(row.Cells[firstRemovedCell.Index + columnCount]);
                    }
                }
            }
            foreach(XRTableCell cell in committedCells)
                SetWeight(cell, weight);
            // With a single target row, the cells of the top row take the original row count as
            // their RowSpan, so the result covers all the rows the selection spanned.
            if(rowCount == 1 && rowSpan > rowCount) {
                foreach(XRTableCell cell in committedCells.GroupBy(cell => cell.Row).OrderBy(group => group.Key.BoundsF.Y).First()) {
                    SetRowSpan(cell, rowSpan);
                }
            }
            return committedCells.ToArray();
        }
        /// <summary>
        /// Each cell becomes columnCount cells of equal weight: a cell of weight 3 split into 3
        /// gives three cells of weight 1. The new cells copy the original's RowSpan.
        /// </summary>
        XRTableCell[] SplitCells(IEnumerable<XRTableCell> cells, int columnCount, int rowCount) {
            List<XRTableCell> committedCells = new List<XRTableCell>();
            var groupedCells = cells.OrderBy(cell => cell.LeftF).GroupBy(cell => cell.Row).OrderBy(group => group.Key.BoundsF.Y);
            foreach(var group in groupedCells)
                foreach(XRTableCell cell in group) {
                    List<XRTableCell> newCells = new List<XRTableCell>();
                    newCells.Add(cell);
                    double weight = cell.Weight / columnCount;
                    for(int i = 1; i < columnCount; i++) {
                        XRTableCell newCell = group.Key.CreateCell();
                        // Each new cell is inserted directly after the original, so later cells
                        // land before earlier ones; they are identical, so the order does not
                        // matter.
                        group.Key.InsertCell(cell, newCell, CellInsertPosition.After, false, true);
                        SetRowSpan(newCell, cell.RowSpan);
                        newCells.Add(newCell);
                    }
                    foreach(XRTableCell newCell in newCells) {
                        SetWeight(newCell, weight);
                    }
                    committedCells.AddRange(newCells);
                }
            // When more than one row is requested, all row spans are reset to 1, which separates
            // spanned cells back into their own rows.
            if(rowCount > 1)
                foreach(XRTableCell cell in committedCells) {
                    SetRowSpan(cell, 1);
                }
            return committedCells.ToArray();
        }
        /// <summary>
        /// Unlike SetRowSpan, this always raises notifications, even when the weight is unchanged.
        /// </summary>
        void SetWeight(XRTableCell cell, double weight) {
            XRControlDesignerBase.RaiseComponentChanging(changeServ, cell, "Weight");
            cell.Weight = weight;
            XRControlDesignerBase.RaiseComponentChanged(changeServ, cell, "Weight", null, null);
        }
        void SetRowSpan(XRTableCell cell, int rowSpan) {
            if(cell.RowSpan != rowSpan) {
                XRControlDesignerBase.RaiseComponentChanging(changeServ, cell, "RowSpan");
                cell.RowSpan = rowSpan;
                XRControlDesignerBase.RaiseComponentChanged(changeServ, cell, "RowSpan", null, null);
            }
        }
    }
}
