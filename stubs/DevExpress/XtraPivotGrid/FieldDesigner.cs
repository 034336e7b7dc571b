// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The pivot grid designer's fields page, and the pivot grid data whose data source names the fields.
using System.Collections;
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>A pivot grid that shows its data through a data view.</summary>
    public interface IPivotGridViewInfoDataOwner
    {
        object DataViewInfo { get; }
    }

    /// <summary>The data a pivot grid is built from.</summary>
    public interface IPivotGridDataSource
    {
        IPivotGridDataSourceSchema Schema { get; }
    }

    /// <summary>The fields of a pivot grid data source.</summary>
    public interface IPivotGridDataSourceSchema
    {
        string GetLocalizedFieldCaption(string fieldName);
    }
}

namespace DevExpress.XtraPivotGrid.Data
{
    public class PivotGridData
    {
        public IPivotGridDataSource PivotDataSource { get; set; }
    }
}

namespace DevExpress.XtraPivotGrid.Design.Frames
{
    /// <summary>The fields page: a list of the data source's fields with a description above it.</summary>
    public class FieldDesigner : UserControl
    {
        /// <summary>The pivot grid the page edits.</summary>
        public object EditingObject { get; set; }
        protected object PivotGrid => EditingObject;
        protected virtual string GroupControlColumnsText => string.Empty;
        protected virtual string DescriptionText => string.Empty;
        /// <summary>Whether the field list is shown.</summary>
        protected bool VisibleList { get; set; } = true;
        /// <summary>The names of the data source's fields; the stand-in's pivot grid lists none.</summary>
        protected string[] GetFieldListCore() => null;
        protected virtual ICollection GetDataFieldList() => GetFieldListCore();
        /// <summary>The name of the field at the index of the field list.</summary>
        protected virtual string GetFieldName(int index)
        {
            var fields = GetFieldListCore();
            return fields != null && index >= 0 && index < fields.Length ? fields[index] : string.Empty;
        }
    }
}
