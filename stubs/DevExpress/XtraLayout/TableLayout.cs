// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A layout group's table mode: its column and row definitions and each item's cell. The stand-in
// keeps the settings and arranges nothing by them.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutMode { Regular, Flow, Table }
}

namespace DevExpress.XtraLayout
{
    public class ColumnDefinition
    {
        public SizeType SizeType { get; set; }
        public double Width { get; set; }
    }

    public class RowDefinition
    {
        public SizeType SizeType { get; set; }
        public double Height { get; set; }
    }

    public class ColumnDefinitions : Collection<ColumnDefinition>
    {
        public void AddRange(ColumnDefinition[] columns) { foreach (var c in columns) Add(c); }
    }

    public class RowDefinitions : Collection<RowDefinition>
    {
        public void AddRange(RowDefinition[] rows) { foreach (var r in rows) Add(r); }
    }

    public class OptionsTableLayoutGroup
    {
        public ColumnDefinitions ColumnDefinitions { get; } = new ColumnDefinitions();
        public RowDefinitions RowDefinitions { get; } = new RowDefinitions();
    }

    /// <summary>The table cell (and span) an item takes in a table-mode group.</summary>
    public class OptionsTableLayoutItem
    {
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        public int ColumnSpan { get; set; } = 1;
        public int RowSpan { get; set; } = 1;
    }
}
