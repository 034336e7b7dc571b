/*
 * Deletes or inserts table cells, rows and columns in the designer. Each executor overrides
 * ModifyControl and branches on the inherited cmdID. It works on the current cell, row and table
 * held in fCell, fRow and fTable, and changes them through CellDisposer or the XRTable and
 * XRTableRow methods. It then replaces the selection through selectionServ with a neighbour of the
 * deleted element or with the newly created one. Cells with a RowSpan above 1 are handled together
 * with the cells RowSpanHelper reports as merged with them, so their rows change in step.
 */
using System;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
    class TableCellCommandExecutor : TableCommandExecutor {
        public TableCellCommandExecutor(IDesignerHost host)
            : base(host) {
        }

        /// <summary>
        /// The delete branch records the cell's index before disposal, because the disposed cell
        /// can no longer report it. It disposes every cell merged through the row span as well as
        /// fCell itself.
        /// </summary>
        protected override void ModifyControl() {
            if(cmdID == TableCommands.DeleteCell) {
                CellDisposer disposer = new CellDisposer(changeServ);
                int index = fCell.Index;
                if(fCell.RowSpan > 1) {
                    foreach(XRTableCell cell in RowSpanHelper.GetMergedCells(fCell)) {
                        disposer.DisposeJustCell(cell);
                    }
                }
                disposer.DisposeJustCell(fCell);
                // Selects the cell to the left of the deleted one, clamped to the first cell:
                // deleting index 2 selects index 1, and deleting index 0 selects the new index 0.
                // If disposal has also disposed the row, the selection is left unchanged.
                if(!(fRow.IsDisposed))
                    selectionServ.SetSelectedComponents(new object[] { fRow.Cells[Math.Max(index - 1, 0)] }, SelectionTypes.Replace);
            }
            else if(cmdID == TableCommands.InsertCell) {
                XRTableCell newCell = fRow.CreateCell();
                fRow.InsertCell(fCell, newCell, CellInsertPosition.After, false, true);
                // For a spanning cell, a companion cell is inserted after each merged cell in the
                // other rows, and the new cell gets the same RowSpan so it covers those
                // companions.
                if(fCell.RowSpan > 1) {
                    foreach(XRTableCell cell in RowSpanHelper.GetMergedCells(fCell)) {
                        XRTableCell cellClone = cell.Row.CreateCell();
                        cell.Row.InsertCell(cell, cellClone, CellInsertPosition.After, false, true);
                    }
                    XRControlDesignerBase.RaiseComponentChanging(changeServ, newCell, "RowSpan");
                    newCell.RowSpan = fCell.RowSpan;
                    XRControlDesignerBase.RaiseComponentChanged(changeServ, newCell, "RowSpan", null, null);
                }
                selectionServ.SetSelectedComponents(new object[] { newCell }, SelectionTypes.Replace);
            }
        }
    }
    class TableRowCommandExecutor : TableCommandExecutor {
        public TableRowCommandExecutor(IDesignerHost host)
            : base(host) {
        }

        /// <summary>
        /// After deleting, the row at the old index is selected, clamped to the last row: with
        /// three rows, deleting index 2 gives Min(2, 1), which selects index 1. Nothing is selected
        /// once the table itself has been disposed.
        /// </summary>
        protected override void ModifyControl() {
            if(cmdID == TableCommands.DeleteRow) {
                int index = fRow.Index;
                fTable.DeleteRow(fRow);
                if(!(fTable.IsDisposed))
                    selectionServ.SetSelectedComponents(new object[] { fTable.Rows[Math.Min(index, fTable.Rows.Count - 1)] }, SelectionTypes.Replace);
            }
            else {
                // With no current row, the first row is used as the anchor for inserting above,
                // and the last row for inserting below.
                XRTableRow thisRow = (fRow != null ? fRow : fTable.Rows[cmdID == TableCommands.InsertRowAbove ? 0 : fTable.Rows.Count - 1]);
                if(cmdID == TableCommands.InsertRowAbove)
                    selectionServ.SetSelectedComponents(new object[] { fTable.InsertRowAbove(thisRow) }, SelectionTypes.Replace);
                else if(cmdID == TableCommands.InsertRowBelow)
                    selectionServ.SetSelectedComponents(new object[] { fTable.InsertRowBelow(thisRow) }, SelectionTypes.Replace);
            }
        }
    }
    class TableColumnCommandExecutor : TableCommandExecutor {
        public TableColumnCommandExecutor(IDesignerHost host)
            : base(host) {
        }

        /// <summary>
        /// Deleting a column works like deleting a row: the cell at the same index in the current
        /// row is selected, clamped to the row's last cell, unless the row was disposed.
        /// </summary>
        protected override void ModifyControl() {
            if(cmdID == TableCommands.DeleteColumn) {
                int index = fCell.Index;
                fTable.DeleteColumn(fCell, true);
                if(!(fRow.IsDisposed))
                    selectionServ.SetSelectedComponents(new object[] { fRow.Cells[Math.Min(index, fRow.Cells.Count - 1)] }, SelectionTypes.Replace);
            }
            else {
                // With no current cell, the anchor is the first row's first cell for inserting to
                // the left, and its last cell for inserting to the right. The insert methods
                // return the new cells, and these become the selection.
                XRTableCell thisCell = (fCell != null ? fCell : fTable.Rows[0].Cells[cmdID == TableCommands.InsertColumnToLeft ? 0 : fTable.Rows[0].Cells.Count - 1]);
                if(cmdID == TableCommands.InsertColumnToLeft)
                    selectionServ.SetSelectedComponents(fTable.InsertColumnToLeft(thisCell, true, true), SelectionTypes.Replace);
                else if(cmdID == TableCommands.InsertColumnToRight)
                    selectionServ.SetSelectedComponents(fTable.InsertColumnToRight(thisCell, true, true), SelectionTypes.Replace);
            }
        }
    }
}
