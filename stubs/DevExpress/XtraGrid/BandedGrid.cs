// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only. A banded grid view: columns grouped under bands; the stand-in shows the
// columns as a plain grid view does and keeps the bands as set.
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBand
    {
        public string Caption { get; set; }
        public string Name { get; set; }
    }

    public class GridBandCollection : List<GridBand> { }

    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
    }

    public class BandedGridView : GridView
    {
        public GridBandCollection Bands { get; } = new GridBandCollection();
    }

    public class AdvBandedGridView : BandedGridView { }
}
