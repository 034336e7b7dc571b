// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Helpers of the table commands: the table a selected part belongs to, the cells of a selection, of a
// column and of a row span, and removing a cell.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native
{
    public static class TableHelper
    {
        public static XRTable GetTable(object component) =>
            component as XRTable ?? (component as XRTableRow)?.Table ?? (component as XRTableCell)?.Row?.Table;

        /// <summary>The selected cells, with every cell of the selected rows and tables, each once.</summary>
        public static IEnumerable<XRTableCell> CollectTableCells(IEnumerable<XRControl> controls)
        {
            var cells = new List<XRTableCell>();
            foreach (XRControl control in controls)
            {
                IEnumerable<XRTableCell> part =
                    control is XRTableCell cell ? new[] { cell }
                    : control is XRTableRow row ? row.Cells
                    : control is XRTable table ? table.Rows.SelectMany(r => r.Cells)
                    : Enumerable.Empty<XRTableCell>();
                foreach (XRTableCell c in part) if (!cells.Contains(c)) cells.Add(c);
            }
            return cells;
        }

        /// <summary>Whether there is a selection and all of it is parts of one table.</summary>
        public static bool IsElementsOfOneTable(IEnumerable<XRControl> controls)
        {
            var tables = controls.Select(GetTable).ToList();
            return tables.Count > 0 && tables.All(t => t != null) && tables.Distinct().Count() == 1;
        }

        public static bool CanMergeCells(IEnumerable<XRTableCell> cells) => cells.Count() > 1 && IsElementsOfOneTable(cells);

        /// <summary>The height that shares the rows' total height evenly among them.</summary>
        public static float GetBestEvenlyHeightForRows(IEnumerable<XRTableRow> rows) => rows.Any() ? rows.Average(r => r.HeightF) : 0;

        /// <summary>The cells of every row of the table that lie across (overlap) the cell's width.</summary>
        public static IEnumerable<XRTableCell> GetColumnCells(XRTableCell cell)
        {
            XRTable table = cell.Row?.Table;
            if (table == null) return new[] { cell };
            return table.Rows.SelectMany(r => r.Cells).Where(c => Overlaps(c, cell)).ToList();
        }

        /// <summary>Whether the two cells' shares of their rows' widths overlap.</summary>
        internal static bool Overlaps(XRTableCell a, XRTableCell b)
        {
            var sa = Share(a); var sb = Share(b);
            const double eps = 1e-6;
            return sa.Item1 < sb.Item2 - eps && sb.Item1 < sa.Item2 - eps;
        }

        static Tuple<double, double> Share(XRTableCell cell)
        {
            var cells = cell.Row.Cells.ToList();
            double total = cells.Sum(c => c.Weight), x = 0;
            if (total <= 0) return Tuple.Create(0d, 0d);
            foreach (var c in cells)
            {
                if (c == cell) return Tuple.Create(x / total, (x + c.Weight) / total);
                x += c.Weight;
            }
            return Tuple.Create(0d, 0d);
        }
    }

    public static class RowSpanHelper
    {
        /// <summary>The cells of the rows below the cell that its row span covers.</summary>
        public static IEnumerable<XRTableCell> GetMergedCells(XRTableCell cell)
        {
            XRTableRow row = cell.Row;
            XRTable table = row?.Table;
            if (table == null || cell.RowSpan <= 1) return Enumerable.Empty<XRTableCell>();
            return table.Rows.Skip(row.Index + 1).Take(cell.RowSpan - 1)
                .SelectMany(r => r.Cells).Where(c => TableHelper.Overlaps(c, cell)).ToList();
        }
    }

    /// <summary>Removes table cells with change notifications; a row left with no cells goes too.</summary>
    public class CellDisposer
    {
        readonly IComponentChangeService changeService;
        public CellDisposer(IComponentChangeService changeService) { this.changeService = changeService; }

        public void DisposeJustCell(XRTableCell cell)
        {
            XRTableRow row = cell.Row;
            if (row != null) XRControlDesignerBase.RaiseCollectionChanging(row, changeService);
            cell.Dispose();
            if (row == null) return;
            XRControlDesignerBase.RaiseCollectionChanged(row, changeService);
            if (row.Cells.Count == 0) row.Table?.DeleteRow(row);
        }
    }
}
