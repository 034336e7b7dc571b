// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Generating a report from a grid view: captions of the visible columns in the page header, and a
// label bound to each column's field in the detail band.
using System.Linq;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Printing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.ReportGeneration
{
    public static class ReportGenerationExtensions<TColumnImplementer, TRowImplementer>
    {
        public static void Generate(XtraReport report, GridViewFactoryImplementer factory, ReportGenerationOptions options, bool useExpressionBindings)
        {
            GridView view = factory.View;
            var columns = view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            report.DataSource = view.GridControl?.DataSource;
            var header = new PageHeaderBand { HeightF = 25 };
            var detail = new DetailBand { HeightF = 25 };
            report.Controls.Add(header);
            report.Controls.Add(detail);
            if (columns.Count == 0) return;
            float width = (report.PageWidth - report.Margins.Left - report.Margins.Right) / (float)columns.Count;
            for (int i = 0; i < columns.Count; i++)
            {
                var caption = new XRLabel { Text = columns[i].Caption, LocationF = new System.Drawing.PointF(i * width, 0), SizeF = new System.Drawing.SizeF(width, 25) };
                header.Controls.Add(caption);
                var cell = new XRLabel { LocationF = new System.Drawing.PointF(i * width, 0), SizeF = new System.Drawing.SizeF(width, 25) };
                if (useExpressionBindings) cell.ExpressionBindings.Add(new ExpressionBinding("Text", "[" + columns[i].FieldName + "]"));
                else cell.DataBindings.Add(new XRBinding("Text", null, columns[i].FieldName));
                detail.Controls.Add(cell);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Printing
{
    /// <summary>How a grid column becomes report columns.</summary>
    public class ColumnImplementer { }
    public class BandedGridColumnImplementer : ColumnImplementer { }
    /// <summary>How a grid row becomes a report row.</summary>
    public class DataRowImplementer { }

    /// <summary>The grid view a report is generated from.</summary>
    public class GridViewFactoryImplementer
    {
        public GridViewFactoryImplementer(GridView view) { View = view; }
        public GridView View { get; }
    }
    public class BandedGridViewFactoryImplementer : GridViewFactoryImplementer
    {
        public BandedGridViewFactoryImplementer(BandedGridView view) : base(view) { }
    }
    public class AdvBandedGridViewFactoryImplementer : BandedGridViewFactoryImplementer
    {
        public AdvBandedGridViewFactoryImplementer(AdvBandedGridView view) : base(view) { }
    }
}
