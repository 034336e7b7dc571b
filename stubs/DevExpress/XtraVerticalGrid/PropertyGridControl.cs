// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The property grid control and its rows (a field name, expanded state and child rows each).
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class PropertyGridControl : Control
    {
        public object SelectedObject { get; set; }
        public VGridRows Rows { get; } = new VGridRows();
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() => ResumeLayout();
        /// <summary>Rebuilds the rows: one per browsable property of the selected object.</summary>
        public void RetrieveFields()
        {
            Rows.Clear();
            if (SelectedObject == null) return;
            foreach (System.ComponentModel.PropertyDescriptor p in System.ComponentModel.TypeDescriptor.GetProperties(SelectedObject))
                if (p.IsBrowsable) { var row = new EditorRow(); row.Properties.FieldName = p.Name; Rows.Add(row); }
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class VGridRows : Collection<BaseRow> { }

    public class RowProperties
    {
        public string FieldName { get; set; }
    }

    public class BaseRow
    {
        public RowProperties Properties { get; } = new RowProperties();
        public bool Expanded { get; set; }
        public VGridRows ChildRows { get; } = new VGridRows();
    }

    public class EditorRow : BaseRow { }
}
