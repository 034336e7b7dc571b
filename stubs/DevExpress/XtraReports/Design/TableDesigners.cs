// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The designers of a report table and its cells, and the dialog that asks how to split cells.
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    public class XRTableDesigner : XRControlDesigner
    {
        /// <summary>The size of a new table dropped into a vertical band: the stand-in uses the usual default.</summary>
        public static System.Drawing.SizeF GetVerticalTableSize() => DefaultSizes.Table;
    }

    public class XRTableCellDesigner : XRControlDesigner
    {
        /// <summary>The cells of the table's rows that lie across the cell's width.</summary>
        public IEnumerable<XRTableCell> GetColumnCells(XRTableCell cell) => TableHelper.GetColumnCells(cell);
    }

    /// <summary>Asks into how many columns and rows the selected cells are split, and whether they are merged first.</summary>
    public class SplitCellsEditorForm : Form
    {
        readonly NumericUpDown columns = new NumericUpDown { Minimum = 1, Maximum = 63, Value = 2, Left = 120, Top = 12 };
        readonly NumericUpDown rows = new NumericUpDown { Minimum = 1, Maximum = 63, Value = 1, Left = 120, Top = 40 };
        readonly CheckBox merge = new CheckBox { Text = "Merge cells before split", Left = 12, Top = 70, Width = 220 };

        public SplitCellsEditorForm(IDesignerHost host, IEnumerable<XRTableCell> cells)
        {
            Text = "Split Cells";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(250, 140);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 80, Top = 105 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 165, Top = 105 };
            Controls.AddRange(new Control[] {
                new Label { Text = "Number of columns:", Left = 12, Top = 14, Width = 105 }, columns,
                new Label { Text = "Number of rows:", Left = 12, Top = 42, Width = 105 }, rows, merge, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public int ColumnCount => (int)columns.Value;
        public int RowCount => (int)rows.Value;
        public bool MergeCellsBeforeSplit => merge.Checked;
    }
}
