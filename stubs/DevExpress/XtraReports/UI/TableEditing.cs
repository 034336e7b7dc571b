// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Editing a report table in the designer: inserting and deleting rows, columns and cells, row spans,
// and breaking a table up into labels.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.UI
{
    public enum CellInsertPosition { Before, After }

    public partial class XRTableCell
    {
        /// <summary>How many rows the cell covers, from its own row down.</summary>
        public int RowSpan { get; set; } = 1;
        [Browsable(false)] public XRTable Table => Row?.Table;
        [Browsable(false)] public int Index => Row == null ? -1 : Row.Cells.ToList().IndexOf(this);
    }

    public partial class XRTableRow
    {
        [Browsable(false)] public int Index => Table == null ? -1 : Table.Rows.ToList().IndexOf(this);
        public XRTableCell CreateCell() => new XRTableCell();

        /// <summary>Puts the new cell before or after the base cell (the two flags are layout options the stand-in ignores).</summary>
        public void InsertCell(XRTableCell baseCell, XRTableCell newCell, CellInsertPosition position, bool flag1, bool flag2)
        {
            int index = Controls.IndexOf(baseCell);
            if (index < 0) { Controls.Add(newCell); return; }
            Controls.Insert(position == CellInsertPosition.After ? index + 1 : index, newCell);
        }
    }

    public partial class XRTable : IEnumerable
    {
        public IEnumerator GetEnumerator() => Rows.GetEnumerator();

        /// <summary>Removes the row; a table left with no rows goes too.</summary>
        public void DeleteRow(XRTableRow row)
        {
            row.Dispose();
            if (Rows.Count == 0) Dispose();
        }

        public XRTableRow InsertRowAbove(XRTableRow row) => InsertRow(row, 0);
        public XRTableRow InsertRowBelow(XRTableRow row) => InsertRow(row, 1);

        /// <summary>A new row with cells of the same weights as the given row's, next to it.</summary>
        XRTableRow InsertRow(XRTableRow row, int offset)
        {
            var newRow = new XRTableRow { Weight = row.Weight };
            foreach (XRTableCell cell in row.Cells) newRow.Controls.Add(new XRTableCell { Weight = cell.Weight });
            Controls.Insert(Controls.IndexOf(row) + offset, newRow);
            return newRow;
        }

        /// <summary>Removes the cells of the cell's column from every row; empty rows (and an empty table) go too (the flag is an option the stand-in ignores).</summary>
        public void DeleteColumn(XRTableCell cell, bool flag)
        {
            foreach (XRTableCell c in TableHelper.GetColumnCells(cell).ToList()) c.Dispose();
            foreach (XRTableRow r in Rows.Where(r => r.Cells.Count == 0).ToList()) r.Dispose();
            if (Rows.Count == 0) Dispose();
        }

        public XRTableCell[] InsertColumnToLeft(XRTableCell cell, bool flag1, bool flag2) => InsertColumn(cell, CellInsertPosition.Before);
        public XRTableCell[] InsertColumnToRight(XRTableCell cell, bool flag1, bool flag2) => InsertColumn(cell, CellInsertPosition.After);

        /// <summary>A new cell beside the cell's column in every row; returns the new cells.</summary>
        XRTableCell[] InsertColumn(XRTableCell cell, CellInsertPosition position)
        {
            var added = new List<XRTableCell>();
            foreach (XRTableCell columnCell in TableHelper.GetColumnCells(cell).ToList())
            {
                var newCell = new XRTableCell { Weight = columnCell.Weight };
                columnCell.Row.InsertCell(columnCell, newCell, position, false, false);
                added.Add(newCell);
            }
            return added.ToArray();
        }

        /// <summary>Puts a label where each cell is, with the cell's text and look, into the table's parent, and removes the table.</summary>
        public void ConvertToControls()
        {
            XRControl parent = Parent;
            if (parent == null) return;
            foreach (var placed in ReportData.TableCells(this, BoundsF).ToList())
            {
                var cell = (XRTableCell)placed.Key;
                parent.Controls.Add(new XRLabel
                {
                    Text = cell.Text, BoundsF = placed.Value, Font = cell.Font, ForeColor = cell.ForeColor, BackColor = cell.BackColor,
                    TextAlignment = cell.TextAlignment, Borders = cell.Borders,
                });
            }
            Dispose();
        }
    }
}
