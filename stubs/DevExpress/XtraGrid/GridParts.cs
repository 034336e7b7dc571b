// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Grid members the scheduler's agenda grid uses: overridable view creation and registration, the view
// registration event, row selection and the rows' layout information.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Registrator
{
    /// <summary>Describes a kind of view a grid can create.</summary>
    public class BaseInfoRegistrator
    {
        public virtual string ViewName => GetType().Name;
    }

    public class InfoCollection : List<BaseInfoRegistrator> { }
}

namespace DevExpress.XtraGrid
{
    public class ViewOperationEventArgs : EventArgs
    {
        public ViewOperationEventArgs(BaseView view) { View = view; }
        public BaseView View { get; }
    }

    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);

    public partial class GridControl
    {
        InfoCollection availableViews;

        public ToolTipController ToolTipController { get; set; }
        /// <summary>The kinds of views the grid can create (registered on first use).</summary>
        public InfoCollection AvailableViews
        {
            get
            {
                if (availableViews == null)
                {
                    availableViews = new InfoCollection();
                    RegisterAvailableViewsCore(availableViews);
                }
                return availableViews;
            }
        }
        public event ViewOperationEventHandler ViewRegistered;
        protected void OnViewRegistered(BaseView view) => ViewRegistered?.Invoke(this, new ViewOperationEventArgs(view));
        protected virtual BaseView CreateDefaultView() => new Views.Grid.GridView();
        protected virtual void RegisterAvailableViewsCore(InfoCollection collection) { }
        protected virtual void OnLookAndFeelChanged(object sender, EventArgs e) { }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>The layout of a view's elements.</summary>
    public partial class BaseViewInfo { }

    public abstract partial class BaseView
    {
        public virtual BaseViewInfo GetViewInfo() => null;
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public partial class GridRowInfo
    {
        public int RowHandle { get; set; }
        /// <summary>The row's bounds with its indicator and preview.</summary>
        public Rectangle TotalBounds { get; set; }
    }

    public partial class GridDataRowInfo : GridRowInfo { }

    public class GridRowInfoCollection : List<GridRowInfo> { }

    /// <summary>The rows a grid view shows and where.</summary>
    public class GridViewInfo : BaseViewInfo
    {
        public GridRowInfoCollection RowsInfo { get; } = new GridRowInfoCollection();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        /// <summary>Row layout of the rows on screen, taken from the grid's own rows.</summary>
        public override BaseViewInfo GetViewInfo()
        {
            var info = new GridViewInfo();
            var grid = GridControl?.Grid;
            if (grid == null) return info;
            foreach (System.Windows.Forms.DataGridViewRow row in grid.Rows)
                if (row.Displayed)
                    info.RowsInfo.Add(new GridDataRowInfo { RowHandle = row.Index, TotalBounds = grid.GetRowDisplayRectangle(row.Index, false) });
            return info;
        }

        public bool IsFirstRow => FocusedRowHandle == 0;
        public bool IsLastRow => FocusedRowHandle == RowCount - 1;
        public void BeginSelection() { }
        public void EndSelection() { }
        public void ClearSelection() => GridControl?.Grid.ClearSelection();
        public void SelectRow(int rowHandle)
        {
            var grid = GridControl?.Grid;
            if (grid != null && rowHandle >= 0 && rowHandle < grid.Rows.Count) grid.Rows[rowHandle].Selected = true;
        }
    }
}
namespace DevExpress.Utils.VisualEffects { }
namespace DevExpress.Utils.DragDrop { }
namespace DevExpress.Utils.Serializing { }

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>The appearances a view paints with.</summary>
    public class ViewPaintAppearance
    {
        public bool RightToLeft { get; private set; }
        public void UpdateRightToLeft(bool rightToLeft) => RightToLeft = rightToLeft;
    }

    public partial class BaseViewInfo
    {
        public ViewPaintAppearance PaintAppearance { get; } = new ViewPaintAppearance();
    }

    public class ViewDrawArgs
    {
        public ViewDrawArgs(DevExpress.Utils.Drawing.GraphicsCache cache, BaseViewInfo viewInfo) { Cache = cache; ViewInfo = viewInfo; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; }
        public BaseViewInfo ViewInfo { get; }
    }

    public abstract partial class BaseView
    {
        public virtual object GetRow(int rowHandle) => null;
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridCellInfo
    {
        public Columns.GridColumn Column { get; set; }
        public Rectangle CellValueRect { get; set; }
    }

    public partial class GridRowInfo
    {
        public Rectangle Bounds { get; set; }
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
    }

    public partial class GridDataRowInfo
    {
        public Rectangle PreviewBounds { get; set; }
        public List<GridCellInfo> Cells { get; } = new List<GridCellInfo>();
    }
}

namespace DevExpress.XtraGrid.Views.Grid.Drawing
{
    public class GridViewDrawArgs : ViewDrawArgs
    {
        public GridViewDrawArgs(DevExpress.Utils.Drawing.GraphicsCache cache, GridViewInfo viewInfo) : base(cache, viewInfo) { }
    }

    /// <summary>Paints a grid view row by row.</summary>
    public class GridPainter
    {
        public GridPainter(GridView view) { View = view; }
        public GridView View { get; }
        public virtual void Draw(ViewDrawArgs e)
        {
            if (e is GridViewDrawArgs args && e.ViewInfo is GridViewInfo info)
                foreach (GridRowInfo ri in info.RowsInfo) DrawRow(args, ri);
        }
        /// <summary>Draws one row; the stand-in's grid shows its rows itself, so the base draws nothing.</summary>
        protected virtual void DrawRow(GridViewDrawArgs e, GridRowInfo ri) { }
    }
}
