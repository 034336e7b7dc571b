// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The rows of a data source's result with the descriptors of its columns.
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.DataAccess.Native.Data
{
    /// <summary>A row of a query's result: its values by column.</summary>
    public class SelectStatementResultRow
    {
        public SelectStatementResultRow(object[] values) { Values = values; }
        public object[] Values { get; }
    }

    /// <summary>A list of result rows; the columns are the descriptors added to ColumnDescriptors.</summary>
    public class DataView : List<SelectStatementResultRow>
    {
        public DataView(IEnumerable<SelectStatementResultRow> rows) : base(rows) { }
        public List<PropertyDescriptor> ColumnDescriptors { get; } = new List<PropertyDescriptor>();
    }
}
