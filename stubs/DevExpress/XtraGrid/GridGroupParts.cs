// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The grid view's grouping, group summaries, sort list, menus and the per-cell events of its editors.
using System;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.XtraGrid
{
    /// <summary>How a column sorts: by value, by display text, or by the CustomColumnSort handler.</summary>
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            ShowInGroupColumnFooter = showInGroupColumnFooter;
            DisplayFormat = displayFormat;
        }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : List<GridSummaryItem> { }

    public partial class GridControl
    {
        /// <summary>The editors the grid's columns and cells use.</summary>
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column and the order the view sorts it in.</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : List<GridColumnSortInfo> { }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsMenu : GridOptionsBase
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsNavigation : GridOptionsBase
    {
        public bool UseTabKey { get; set; } = true;
    }

    public partial class GridView
    {
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        /// <summary>How many columns the rows are grouped by (the stand-in's grid shows the rows ungrouped).</summary>
        public int GroupCount { get; set; }
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        /// <summary>The value of the focused cell.</summary>
        public object FocusedValue => GridControl?.Grid.CurrentCell?.Value;
        /// <summary>Expands a group row; the stand-in's grid has none.</summary>
        public void ExpandGroupRow(int rowHandle) { }
        /// <summary>Saves the open cell editor's value to the row.</summary>
        public void PostEditor() => GridControl?.Grid.EndEdit();
    }
}
